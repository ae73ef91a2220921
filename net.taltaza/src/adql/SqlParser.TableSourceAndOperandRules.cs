/*
 * Recognises table sources, the join clauses that chain them, table and join hints, COLLATE,
 * keywords that may stand as names, and single expression operands, as a recursive-descent parser
 * over a token stream. Each rule picks a branch from the next one or two token types. Where that
 * is not enough, it trial-parses an alternative with mark, rewind and the guessing counter before
 * it commits. The guessing counter is the state every method shares: while it is above zero, adqlb
 * calls are skipped and each catch block rethrows, so a trial can fail quietly. At zero, errors
 * are reported and input is skipped up to a per-rule resynchronisation set. subTableSource,
 * joinedTables and joinedTable call one another, and subExpression hands bracketed content to
 * selectStatement or expression2.
 */
namespace net.taltaza.adql {
    public partial class SqlParser : antlr.LLkParser {
        /// <summary>
        /// Parses one table source and, outside a trial parse, reports it to adqlb once through
        /// AddFromItem after whichever branch succeeded. The first token picks the branch: '(' for
        /// a bracketed join list or query, Variable, CONTAINSTABLE or FREETEXTTABLE, two COLON
        /// tokens before a function, and otherwise a function call or an object name with an
        /// optional archive prefix, alias and hints. joinedTables and joinedTable call back into
        /// this method, so it recurses for nested and chained sources.
        /// </summary>
        public void subTableSource() {
            try { // for error handling
                // Every case except default consumes a distinctive first token. The default case
                // covers names and function calls, which share leading token types and so need the
                // two-token checks and trial parse further down.
                switch (this.LA(1)) {
                    // After '(' the content is either a join list or a query. The join list is
                    // tried first, and a query is attempted only if that trial was skipped or
                    // failed. The query branch calls alias1 after the closing bracket, while the
                    // join-list branch calls no alias rule.
                    case OPENROUNDBRACKET: {
                            this.match(OPENROUNDBRACKET);
                            // Flag for the first trial. It starts false, so when the two-token
                            // check below fails, the join-list branch is skipped without running
                            // any trial.
                            bool synPredMatched115 = false;
                            // The trial runs only when the token after '(' is in tokenSet_43_ and
                            // the one after that is in tokenSet_44_. Any start outside those two
                            // sets skips the cost of a full trial parse.
                            if ((tokenSet_43_.member(this.LA(1)) && tokenSet_44_.member(this.LA(2)))) {
                                // mark records the stream position so that rewind can return to
                                // it. The trial consumes tokens that the real parse must see
                                // again.
                                int _m115 = this.mark();
                                synPredMatched115 = true;
                                // Raising the counter puts every rule reached from here into trial
                                // mode. adqlb calls are skipped, and each catch block rethrows
                                // instead of reporting and skipping tokens, so a mismatch anywhere
                                // inside joinedTables reaches the catch below.
                                inputState.guessing++;
                                try {
                                    // joinedTables needs a first source and at least one join
                                    // clause. So '(' followed by a lone table or by a query fails
                                    // this trial and falls through to the query branch.
                                    joinedTables();
                                } catch (antlr.RecognitionException) {
                                    // Any RecognitionException thrown during the trial only marks
                                    // the alternative as not viable. Nothing is reported because
                                    // guessing was above zero.
                                    synPredMatched115 = false;
                                }
                                // Rewinding and lowering the counter happen whether the trial
                                // passed or failed. The real parse below therefore starts again at
                                // the token after '(' with the previous guessing level restored.
                                // Without them, tokens would stay consumed or adqlb would stay
                                // silenced.
                                this.rewind(_m115);
                                inputState.guessing--;
                            }
                            // A successful trial is followed by a second, real parse of the same
                            // tokens. This time adqlb calls inside joinedTables run, and the
                            // closing bracket must follow.
                            if (synPredMatched115) {
                                joinedTables();
                                this.match(CLOSEROUNDBRACKET);
                            } else {
                                // Second trial, reached only when the join-list trial was skipped
                                // or failed. It uses the same mark, guess and rewind steps but
                                // tests queryExpression.
                                bool synPredMatched118 = false;
                                // The pre-check needs another '(' or SELECT_ as the token after
                                // the consumed bracket, and a token in tokenSet_17_ after that.
                                // Input such as '( x ...' never reaches this trial, because x is
                                // neither of those two tokens.
                                if (((this.LA(1) == OPENROUNDBRACKET || this.LA(1) == SELECT_)
                                    && (tokenSet_17_.member(this.LA(2))))) {
                                    int _m118 = this.mark();
                                    synPredMatched118 = true;
                                    inputState.guessing++;
                                    try {
                                        queryExpression();
                                    } catch (antlr.RecognitionException) {
                                        synPredMatched118 = false;
                                    }
                                    this.rewind(_m118);
                                    inputState.guessing--;
                                }
                                // Derived query: the query, its closing bracket and alias1 are
                                // parsed in that fixed order as one branch.
                                if (synPredMatched118) {
                                    queryExpression();
                                    this.match(CLOSEROUNDBRACKET);
                                    alias1();
                                }
                                else {
                                    // Neither trial matched, so the bracketed content is reported
                                    // as having no viable alternative at the current token.
                                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                }
                            }
                            break;
                        }
                    // A Variable token used as a table source, optionally followed by an alias.
                    case Variable: {
                            this.match(Variable);
                            // One token decides the alias. The name-like keywords, case 101, the
                            // string literals and both identifier kinds start alias1; the tokens
                            // in the second group end the source with no alias; anything else is
                            // an error. The same three-way switch follows every other kind of
                            // source in this method, and the object-name branch also allows '('
                            // and WITH.
                            switch (this.LA(1)) {
                                case AUTO:
                                case BASE64:
                                case BINARY:
                                case CAST:
                                case CONCAT:
                                case CUBE:
                                case ELEMENTS:
                                case EXP:
                                case EXPAND:
                                case EXPLICIT:
                                case FAST:
                                case FASTFIRSTROW:
                                case FORCE:
                                case HASH:
                                case KEEP:
                                case KEEPFIXED:
                                case LOOP:
                                case MAXDOP:
                                case MIN:
                                case MAX:
                                case MERGE:
                                case NOLOCK:
                                case PAGLOCK:
                                case RAW:
                                case READCOMMITED:
                                case READPAST:
                                case READUNCOMMITED:
                                case REMOTE:
                                case REPEATABLEREAD:
                                case ROBUST:
                                case ROLLUP:
                                case ROWLOCK:
                                case SERIALIZABLE:
                                case TABLOCK:
                                case TABLOCKX:
                                case TIES:
                                case UPDLOCK:
                                case VIEWS:
                                case XLOCK:
                                case XML:
                                case XMLDATA:
                                case 101:
                                case StringLiteral:
                                case UnicodeStringLiteral:
                                case NonQuotedIdentifier:
                                case QuotedIdentifier: {
                                        alias1();
                                        break;
                                    }
                                // These tokens may follow a table source, so seeing one means the
                                // alias is absent. For example, a Variable followed directly by
                                // COMMA or JOIN ends here.
                                case EOF:
                                case 4:
                                case CLOSEROUNDBRACKET:
                                case 15:
                                case 16:
                                case COMMA:
                                case 21:
                                case 24:
                                case OPTION:
                                case 29:
                                case JOIN:
                                case FOR:
                                case 51:
                                case CROSS:
                                case INNER:
                                case LEFT:
                                case RIGHT:
                                case FULL:
                                case ON: {
                                        break;
                                    }
                                // A token that neither starts an alias nor may follow a source is
                                // a syntax error, for example a second Variable right after the
                                // first.
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            break;
                        }
                    // Full-text source: the keyword, '(' object ',' (object or STAR) ',' (string
                    // or Variable) [',' NumberLiteral] ')', then an optional alias. Every token is
                    // matched in that fixed order, and any deviation throws.
                    case CONTAINSTABLE:
                    case FREETEXTTABLE: {
                            // The outer case already guarantees one of the two keywords. This
                            // switch only decides which of them to match.
                            switch (this.LA(1)) {
                                case CONTAINSTABLE: {
                                        this.match(CONTAINSTABLE);
                                        break;
                                    }
                                case FREETEXTTABLE: {
                                        this.match(FREETEXTTABLE);
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            // The first argument is always an object name parsed by dbObject,
                            // followed by a mandatory COMMA.
                            this.match(OPENROUNDBRACKET);
                            dbObject();
                            this.match(COMMA);
                            // Second argument: another dbObject, started by a name-like keyword,
                            // case 138 or 139, or an identifier; or a bare STAR token.
                            switch (this.LA(1)) {
                                case AUTO:
                                case BASE64:
                                case BINARY:
                                case CAST:
                                case CONCAT:
                                case CUBE:
                                case ELEMENTS:
                                case EXP:
                                case EXPAND:
                                case EXPLICIT:
                                case FAST:
                                case FASTFIRSTROW:
                                case FORCE:
                                case HASH:
                                case KEEP:
                                case KEEPFIXED:
                                case LOOP:
                                case MAXDOP:
                                case MIN:
                                case MAX:
                                case MERGE:
                                case NOLOCK:
                                case PAGLOCK:
                                case RAW:
                                case READCOMMITED:
                                case READPAST:
                                case READUNCOMMITED:
                                case REMOTE:
                                case REPEATABLEREAD:
                                case ROBUST:
                                case ROLLUP:
                                case ROWLOCK:
                                case SERIALIZABLE:
                                case TABLOCK:
                                case TABLOCKX:
                                case TIES:
                                case UPDLOCK:
                                case VIEWS:
                                case XLOCK:
                                case XML:
                                case XMLDATA:
                                case 138:
                                case 139:
                                case NonQuotedIdentifier:
                                case QuotedIdentifier: {
                                        dbObject();
                                        break;
                                    }
                                case STAR: {
                                        this.match(STAR);
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            this.match(COMMA);
                            // Third argument: a string literal handled by stringLiteral, or a
                            // Variable. A NumberLiteral or an identifier here is an error.
                            switch (this.LA(1)) {
                                case StringLiteral:
                                case UnicodeStringLiteral: {
                                        stringLiteral();
                                        break;
                                    }
                                case Variable: {
                                        this.match(Variable);
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            // Optional fourth argument. A COMMA means a NumberLiteral must follow;
                            // CLOSEROUNDBRACKET means it is absent. For example, ', 10 )' takes
                            // the COMMA and the number here and the bracket below, while ')' alone
                            // takes nothing here.
                            switch (this.LA(1)) {
                                case COMMA: {
                                        this.match(COMMA);
                                        this.match(NumberLiteral);
                                        break;
                                    }
                                case CLOSEROUNDBRACKET: {
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            this.match(CLOSEROUNDBRACKET);
                            // Same alias decision as for a Variable source, made after the closing
                            // bracket.
                            switch (this.LA(1)) {
                                case AUTO:
                                case BASE64:
                                case BINARY:
                                case CAST:
                                case CONCAT:
                                case CUBE:
                                case ELEMENTS:
                                case EXP:
                                case EXPAND:
                                case EXPLICIT:
                                case FAST:
                                case FASTFIRSTROW:
                                case FORCE:
                                case HASH:
                                case KEEP:
                                case KEEPFIXED:
                                case LOOP:
                                case MAXDOP:
                                case MIN:
                                case MAX:
                                case MERGE:
                                case NOLOCK:
                                case PAGLOCK:
                                case RAW:
                                case READCOMMITED:
                                case READPAST:
                                case READUNCOMMITED:
                                case REMOTE:
                                case REPEATABLEREAD:
                                case ROBUST:
                                case ROLLUP:
                                case ROWLOCK:
                                case SERIALIZABLE:
                                case TABLOCK:
                                case TABLOCKX:
                                case TIES:
                                case UPDLOCK:
                                case VIEWS:
                                case XLOCK:
                                case XML:
                                case XMLDATA:
                                case 101:
                                case StringLiteral:
                                case UnicodeStringLiteral:
                                case NonQuotedIdentifier:
                                case QuotedIdentifier: {
                                        alias1();
                                        break;
                                    }
                                case EOF:
                                case 4:
                                case CLOSEROUNDBRACKET:
                                case 15:
                                case 16:
                                case COMMA:
                                case 21:
                                case 24:
                                case OPTION:
                                case 29:
                                case JOIN:
                                case FOR:
                                case 51:
                                case CROSS:
                                case INNER:
                                case LEFT:
                                case RIGHT:
                                case FULL:
                                case ON: {
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            break;
                        }
                    // Two consecutive COLON tokens, each matched separately, introduce a function
                    // source, which is followed by the usual optional alias.
                    case COLON: {
                            this.match(COLON);
                            this.match(COLON);
                            function();
                            switch (this.LA(1)) {
                                case AUTO:
                                case BASE64:
                                case BINARY:
                                case CAST:
                                case CONCAT:
                                case CUBE:
                                case ELEMENTS:
                                case EXP:
                                case EXPAND:
                                case EXPLICIT:
                                case FAST:
                                case FASTFIRSTROW:
                                case FORCE:
                                case HASH:
                                case KEEP:
                                case KEEPFIXED:
                                case LOOP:
                                case MAXDOP:
                                case MIN:
                                case MAX:
                                case MERGE:
                                case NOLOCK:
                                case PAGLOCK:
                                case RAW:
                                case READCOMMITED:
                                case READPAST:
                                case READUNCOMMITED:
                                case REMOTE:
                                case REPEATABLEREAD:
                                case ROBUST:
                                case ROLLUP:
                                case ROWLOCK:
                                case SERIALIZABLE:
                                case TABLOCK:
                                case TABLOCKX:
                                case TIES:
                                case UPDLOCK:
                                case VIEWS:
                                case XLOCK:
                                case XML:
                                case XMLDATA:
                                case 101:
                                case StringLiteral:
                                case UnicodeStringLiteral:
                                case NonQuotedIdentifier:
                                case QuotedIdentifier: {
                                        alias1();
                                        break;
                                    }
                                case EOF:
                                case 4:
                                case CLOSEROUNDBRACKET:
                                case 15:
                                case 16:
                                case COMMA:
                                case 21:
                                case 24:
                                case OPTION:
                                case 29:
                                case JOIN:
                                case FOR:
                                case 51:
                                case CROSS:
                                case INNER:
                                case LEFT:
                                case RIGHT:
                                case FULL:
                                case ON: {
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            break;
                        }
                    // The first token chose no branch, so two-token checks decide between a
                    // function call and an object name. If neither check holds, the source is an
                    // error.
                    default: {
                            bool synPredMatched132 = false;
                            // A function call is tried only when the first token is in
                            // tokenSet_33_ and the second is '(' or DOT. If this trial fails, the
                            // same tokens are tested again below for the object-name branch.
                            if ((tokenSet_33_.member(this.LA(1))) && (this.LA(2) == OPENROUNDBRACKET || this.LA(2) == DOT)) {
                                int _m132 = this.mark();
                                synPredMatched132 = true;
                                inputState.guessing++;
                                try {
                                    function();
                                } catch (antlr.RecognitionException) {
                                    synPredMatched132 = false;
                                }
                                this.rewind(_m132);
                                inputState.guessing--;
                            }
                            // Confirmed function call: it is parsed for real, then the common
                            // alias decision follows.
                            if (synPredMatched132) {
                                function();
                                switch (this.LA(1)) {
                                    case AUTO:
                                    case BASE64:
                                    case BINARY:
                                    case CAST:
                                    case CONCAT:
                                    case CUBE:
                                    case ELEMENTS:
                                    case EXP:
                                    case EXPAND:
                                    case EXPLICIT:
                                    case FAST:
                                    case FASTFIRSTROW:
                                    case FORCE:
                                    case HASH:
                                    case KEEP:
                                    case KEEPFIXED:
                                    case LOOP:
                                    case MAXDOP:
                                    case MIN:
                                    case MAX:
                                    case MERGE:
                                    case NOLOCK:
                                    case PAGLOCK:
                                    case RAW:
                                    case READCOMMITED:
                                    case READPAST:
                                    case READUNCOMMITED:
                                    case REMOTE:
                                    case REPEATABLEREAD:
                                    case ROBUST:
                                    case ROLLUP:
                                    case ROWLOCK:
                                    case SERIALIZABLE:
                                    case TABLOCK:
                                    case TABLOCKX:
                                    case TIES:
                                    case UPDLOCK:
                                    case VIEWS:
                                    case XLOCK:
                                    case XML:
                                    case XMLDATA:
                                    case 101:
                                    case StringLiteral:
                                    case UnicodeStringLiteral:
                                    case NonQuotedIdentifier:
                                    case QuotedIdentifier: {
                                            alias1();
                                            break;
                                        }
                                    case EOF:
                                    case 4:
                                    case CLOSEROUNDBRACKET:
                                    case 15:
                                    case 16:
                                    case COMMA:
                                    case 21:
                                    case 24:
                                    case OPTION:
                                    case 29:
                                    case JOIN:
                                    case FOR:
                                    case 51:
                                    case CROSS:
                                    case INNER:
                                    case LEFT:
                                    case RIGHT:
                                    case FULL:
                                    case ON: {
                                            break;
                                        }
                                    default: {
                                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                        }
                                }
                            }
                            else if ((tokenSet_28_.member(this.LA(1))) && (tokenSet_45_.member(this.LA(2)))) {
                                // Object-name branch, entered when the first two tokens fit
                                // tokenSet_28_ and tokenSet_45_. An identifier directly followed
                                // by COLON is a prefix for archiveTable. For example, tokens 'x :
                                // t' give archiveTable the 'x :' part and then dbObject the 't'.
                                if ((this.LA(1) == QuotedIdentifier || this.LA(1) == NonQuotedIdentifier) && this.LA(2) == COLON) {
                                    archiveTable();
                                } else if ((tokenSet_28_.member(this.LA(1))) && (tokenSet_46_.member(this.LA(2)))) {
                                }
                                else {
                                    // The empty branch above means no archive prefix. Only when
                                    // the second token fits neither the COLON case nor
                                    // tokenSet_46_ is it an error.
                                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                }
                                // dbObject runs in both cases. With a prefix, it starts at the
                                // token after the COLON.
                                dbObject();
                                switch (this.LA(1)) {
                                    case AUTO:
                                    case BASE64:
                                    case BINARY:
                                    case CAST:
                                    case CONCAT:
                                    case CUBE:
                                    case ELEMENTS:
                                    case EXP:
                                    case EXPAND:
                                    case EXPLICIT:
                                    case FAST:
                                    case FASTFIRSTROW:
                                    case FORCE:
                                    case HASH:
                                    case KEEP:
                                    case KEEPFIXED:
                                    case LOOP:
                                    case MAXDOP:
                                    case MIN:
                                    case MAX:
                                    case MERGE:
                                    case NOLOCK:
                                    case PAGLOCK:
                                    case RAW:
                                    case READCOMMITED:
                                    case READPAST:
                                    case READUNCOMMITED:
                                    case REMOTE:
                                    case REPEATABLEREAD:
                                    case ROBUST:
                                    case ROLLUP:
                                    case ROWLOCK:
                                    case SERIALIZABLE:
                                    case TABLOCK:
                                    case TABLOCKX:
                                    case TIES:
                                    case UPDLOCK:
                                    case VIEWS:
                                    case XLOCK:
                                    case XML:
                                    case XMLDATA:
                                    case 101:
                                    case StringLiteral:
                                    case UnicodeStringLiteral:
                                    case NonQuotedIdentifier:
                                    case QuotedIdentifier: {
                                            alias1();
                                            break;
                                        }
                                    // Unlike the other alias switches, this one also accepts '('
                                    // and WITH without an alias, so a hint list may follow the
                                    // name directly.
                                    case EOF:
                                    case 4:
                                    case OPENROUNDBRACKET:
                                    case CLOSEROUNDBRACKET:
                                    case WITH:
                                    case 15:
                                    case 16:
                                    case COMMA:
                                    case 21:
                                    case 24:
                                    case OPTION:
                                    case 29:
                                    case JOIN:
                                    case FOR:
                                    case 51:
                                    case CROSS:
                                    case INNER:
                                    case LEFT:
                                    case RIGHT:
                                    case FULL:
                                    case ON: {
                                            break;
                                        }
                                    default: {
                                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                        }
                                }
                                // Second decision after the name: a follow token ends the source,
                                // while '(' or WITH opens a table-hint list. For example, 'WITH (
                                // NOLOCK , ROWLOCK )' takes WITH, '(', two tableHint calls and
                                // ')'.
                                switch (this.LA(1)) {
                                    case EOF:
                                    case 4:
                                    case CLOSEROUNDBRACKET:
                                    case 15:
                                    case 16:
                                    case COMMA:
                                    case 21:
                                    case 24:
                                    case OPTION:
                                    case 29:
                                    case JOIN:
                                    case FOR:
                                    case 51:
                                    case CROSS:
                                    case INNER:
                                    case LEFT:
                                    case RIGHT:
                                    case FULL:
                                    case ON: {
                                            break;
                                        }
                                    // WITH is optional. When the current token is already '(', the
                                    // inner switch consumes nothing and the bracket is matched
                                    // right after.
                                    case OPENROUNDBRACKET:
                                    case WITH: {
                                            switch (this.LA(1)) {
                                                case WITH: {
                                                        this.match(WITH);
                                                        break;
                                                    }
                                                case OPENROUNDBRACKET: {
                                                        break;
                                                    }
                                                default: {
                                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                                    }
                                            }
                                            this.match(OPENROUNDBRACKET);
                                            tableHint();
                                            // Hints are separated by COMMA. The loop stops at the
                                            // first non-COMMA token, which must then be the
                                            // closing bracket.
                                            for (; ; ) {
                                                if ((this.LA(1) == COMMA)) {
                                                    this.match(COMMA);
                                                    tableHint();
                                                } else {
                                                    break;
                                                }
                                            }
                                            this.match(CLOSEROUNDBRACKET);
                                            break;
                                        }
                                    default: {
                                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                        }
                                }
                            }
                            else {
                                throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                            }
                            break;
                        }
                }
                // Reached only when no exception escaped the branch, and only outside trials, so
                // each real table source yields one AddFromItem call. For a bracketed join list,
                // this call comes after the calls made by the nested subTableSource invocations.
                if (0 == inputState.guessing) {
                    adqlb.AddFromItem();
                }
            } catch (antlr.RecognitionException ex) {
                // Outside a trial, the error is reported and recovery starts. Inside a trial, the
                // exception is rethrown so that the enclosing trial fails instead of skipping
                // tokens.
                if (0 == inputState.guessing) {
                    reportError(ex);
                    // consume always drops one token before consumeUntil skips to a token in
                    // tokenSet_47_. Recovery therefore makes progress even when the offending
                    // token is itself in that set.
                    this.consume();
                    this.consumeUntil(tokenSet_47_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Parses one join clause that follows a table source. CROSS JOIN takes a subTableSource
        /// and no condition. Every other form is an optional INNER, or LEFT, RIGHT or FULL with an
        /// optional OUTER, then an optional joinHint after that prefix, then JOIN, tableSource, ON
        /// and searchCondition. The method makes no adqlb calls itself.
        /// </summary>
        public void joinedTable() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    // CROSS and JOIN must be adjacent: no OUTER and no hint is accepted between
                    // them.
                    case CROSS: {
                            this.match(CROSS);
                            this.match(JOIN);
                            subTableSource();
                            break;
                        }
                    // All non-cross joins meet at the JOIN match below. The nested switches only
                    // consume the optional prefix.
                    case LEFT:
                    case RIGHT:
                    case FULL:
                    case INNER:
                    case JOIN: {
                            // An explicit join type permits a hint afterward. A bare JOIN goes
                            // straight to the match below.
                            switch (this.LA(1)) {
                                case INNER:
                                case LEFT:
                                case RIGHT:
                                case FULL: {
                                        switch (this.LA(1)) {
                                            case INNER: {
                                                    this.match(INNER);
                                                    break;
                                                }
                                            case LEFT:
                                            case RIGHT:
                                            case FULL: {
                                                    switch (this.LA(1)) {
                                                        case LEFT: {
                                                                this.match(LEFT);
                                                                break;
                                                            }
                                                        case RIGHT: {
                                                                this.match(RIGHT);
                                                                break;
                                                            }
                                                        case FULL: {
                                                                this.match(FULL);
                                                                break;
                                                            }
                                                        default: {
                                                                throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                                            }
                                                    }
                                                    // OUTER is optional after LEFT, RIGHT or FULL. When
                                                    // it is absent, the next token must be one of the
                                                    // four hint keywords or JOIN. After INNER, no OUTER
                                                    // is accepted.
                                                    switch (this.LA(1)) {
                                                        case OUTER: {
                                                                this.match(OUTER);
                                                                break;
                                                            }
                                                        case LOOP:
                                                        case HASH:
                                                        case MERGE:
                                                        case JOIN:
                                                        case REMOTE: {
                                                                break;
                                                            }
                                                        default: {
                                                                throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                                            }
                                                    }
                                                    break;
                                                }
                                            default: {
                                                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                                }
                                        }
                                        // A hint keyword here is consumed by joinHint. For
                                        // example, 'LEFT OUTER HASH JOIN t ON c' consumes LEFT,
                                        // OUTER and HASH, then JOIN, tableSource for t, ON, and
                                        // searchCondition for c.
                                        switch (this.LA(1)) {
                                            case LOOP:
                                            case HASH:
                                            case MERGE:
                                            case REMOTE: {
                                                    joinHint();
                                                    break;
                                                }
                                            case JOIN: {
                                                    break;
                                                }
                                            default: {
                                                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                                }
                                        }
                                        break;
                                    }
                                // A bare JOIN takes no hint. 'HASH JOIN' without a join type
                                // reaches the default case of the outer switch and is an error.
                                case JOIN: {
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            // Non-cross joins parse their right side with tableSource rather than
                            // subTableSource, and they always require ON followed by
                            // searchCondition.
                            this.match(JOIN);
                            tableSource();
                            this.match(ON);
                            searchCondition();
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                // Outside a trial, reports and skips to tokenSet_47_, the same set subTableSource
                // uses. Inside a trial, rethrows.
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_47_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Parses a first table source followed by one or more join clauses. It is the rule that
        /// subTableSource trial-parses and then parses inside '('. Requiring at least one join is
        /// what makes that trial fail for a bracketed single source or query.
        /// </summary>
        public void joinedTables() {
            
            try { // for error handling
                subTableSource();
                {
                    // Counts the join clauses parsed so far, so the loop cannot end before the
                    // first one.
                    int _cnt421 = 0;
                    for (; ; ) {
                        // A token in tokenSet_41_ starts another join clause, and each pass
                        // consumes one clause.
                        if ((tokenSet_41_.member(this.LA(1)))) {
                            joinedTable();
                        } else {
                            // With no join at all the rule throws; with one or more it stops. For
                            // example, 'a JOIN b ON c' ends with the count at 1, while 'a' alone
                            // throws at the first check.
                            if (_cnt421 >= 1) { break; } else { throw new antlr.NoViableAltException(this.LT(1), this.getFilename()); }
                        }

                        _cnt421++;
                    }
                }
            } catch (antlr.RecognitionException ex) {
                // Outside a trial, reports and skips to tokenSet_31_, unlike the joinedTable and
                // subTableSource sets. Inside a trial, rethrows.
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_31_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Parses the identifier-and-COLON prefix in front of an object name. StackArchiveTable is
        /// called before the identifier is read, so adqlb hears of the prefix first. subTableSource
        /// enters this rule only when an identifier is directly followed by COLON.
        /// </summary>
        public void archiveTable() {
            
            try { // for error handling
                // Skipped during trials, like every adqlb call, so a rejected trial leaves adqlb
                // untouched.
                if (0 == inputState.guessing) {
                    adqlb.StackArchiveTable();
                }
                identifier();
                this.match(COLON);
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    // Recovery stops at a token in tokenSet_28_, the set subTableSource tests
                    // before calling dbObject. Parsing can then go on with the object name after a
                    // faulty prefix.
                    this.consumeUntil(tokenSet_28_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Parses one table hint: INDEX followed by either a bracketed list or '=' and one
        /// identifier, or one of the single-keyword hints. The surrounding brackets and the COMMA
        /// separators between hints are handled by subTableSource.
        /// </summary>
        public void tableHint() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    case INDEX: {
                            this.match(INDEX);
                            // After INDEX, '(' selects the list form and ASSIGNEQUAL selects the
                            // single-name form. Any other token is an error.
                            switch (this.LA(1)) {
                                case OPENROUNDBRACKET: {
                                        this.match(OPENROUNDBRACKET);
                                        // The bracketed list needs at least one entry, which is an
                                        // identifier or a NumberLiteral. Entries may mix the two
                                        // kinds, for example '( 1 , ix )'.
                                        switch (this.LA(1)) {
                                            case NonQuotedIdentifier:
                                            case QuotedIdentifier: {
                                                    identifier();
                                                    break;
                                                }
                                            case NumberLiteral: {
                                                    this.match(NumberLiteral);
                                                    break;
                                                }
                                            default: {
                                                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                                }
                                        }
                                        // Each further entry must be preceded by COMMA. The loop
                                        // ends at the first non-COMMA token, which has to be
                                        // CLOSEROUNDBRACKET.
                                        for (; ; ) {
                                            if ((this.LA(1) == COMMA)) {
                                                this.match(COMMA);
                                                switch (this.LA(1)) {
                                                    case NonQuotedIdentifier:
                                                    case QuotedIdentifier: {
                                                            identifier();
                                                            break;
                                                        }
                                                    case NumberLiteral: {
                                                            this.match(NumberLiteral);
                                                            break;
                                                        }
                                                    default: {
                                                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                                        }
                                                }
                                            } else {
                                                break;
                                            }
                                        }
                                        this.match(CLOSEROUNDBRACKET);
                                        break;
                                    }
                                // The '=' form takes a single identifier only. A NumberLiteral or
                                // a list is not accepted there.
                                case ASSIGNEQUAL: {
                                        this.match(ASSIGNEQUAL);
                                        identifier();
                                        break;
                                    }
                                default: {
                                        throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                    }
                            }
                            break;
                        }
                    // The remaining hints are single keywords, each consumed as one token.
                    // HOLDLOCK appears only in this switch, not in the alias lists of
                    // subTableSource or in keywordAsIdentifier.
                    case FASTFIRSTROW: {
                            this.match(FASTFIRSTROW);
                            break;
                        }
                    case HOLDLOCK: {
                            this.match(HOLDLOCK);
                            break;
                        }
                    case NOLOCK: {
                            this.match(NOLOCK);
                            break;
                        }
                    case PAGLOCK: {
                            this.match(PAGLOCK);
                            break;
                        }
                    case READCOMMITED: {
                            this.match(READCOMMITED);
                            break;
                        }
                    case READPAST: {
                            this.match(READPAST);
                            break;
                        }
                    case READUNCOMMITED: {
                            this.match(READUNCOMMITED);
                            break;
                        }
                    case REPEATABLEREAD: {
                            this.match(REPEATABLEREAD);
                            break;
                        }
                    case ROWLOCK: {
                            this.match(ROWLOCK);
                            break;
                        }
                    case SERIALIZABLE: {
                            this.match(SERIALIZABLE);
                            break;
                        }
                    case TABLOCK: {
                            this.match(TABLOCK);
                            break;
                        }
                    case TABLOCKX: {
                            this.match(TABLOCKX);
                            break;
                        }
                    case UPDLOCK: {
                            this.match(UPDLOCK);
                            break;
                        }
                    case XLOCK: {
                            this.match(XLOCK);
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                // Outside a trial, reports and skips to tokenSet_21_. Inside a trial, rethrows so
                // the trial fails.
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_21_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Matches exactly one of LOOP, HASH, MERGE or REMOTE. These four are also the only tokens
        /// for which joinedTable calls this rule.
        /// </summary>
        public void joinHint() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    case LOOP: {
                            this.match(LOOP);
                            break;
                        }
                    case HASH: {
                            this.match(HASH);
                            break;
                        }
                    case MERGE: {
                            this.match(MERGE);
                            break;
                        }
                    case REMOTE: {
                            this.match(REMOTE);
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                // Outside a trial, reports and skips to tokenSet_48_. Inside a trial, rethrows.
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_48_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Parses COLLATE followed by one identifier. subExpression calls it when COLLATE follows
        /// an operand.
        /// </summary>
        public void collate() {
            
            try { // for error handling
                this.match(COLLATE);
                identifier();
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    // Recovery uses tokenSet_49_, the same set subExpression skips to.
                    this.consumeUntil(tokenSet_49_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Consumes one keyword token from a fixed list. The list holds the same keywords that
        /// subTableSource accepts as the start of an alias. Each case matches the very token it
        /// tested, so any listed keyword is consumed as a single token and anything else is an
        /// error.
        /// </summary>
        public void keywordAsIdentifier() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    case AUTO: {
                            this.match(AUTO);
                            break;
                        }
                    case BASE64: {
                            this.match(BASE64);
                            break;
                        }
                    case BINARY: {
                            this.match(BINARY);
                            break;
                        }
                    case CAST: {
                            this.match(CAST);
                            break;
                        }
                    case CONCAT: {
                            this.match(CONCAT);
                            break;
                        }
                    case CUBE: {
                            this.match(CUBE);
                            break;
                        }
                    case ELEMENTS: {
                            this.match(ELEMENTS);
                            break;
                        }
                    case EXP: {
                            this.match(EXP);
                            break;
                        }
                    case EXPAND: {
                            this.match(EXPAND);
                            break;
                        }
                    case EXPLICIT: {
                            this.match(EXPLICIT);
                            break;
                        }
                    case FAST: {
                            this.match(FAST);
                            break;
                        }
                    case FASTFIRSTROW: {
                            this.match(FASTFIRSTROW);
                            break;
                        }
                    case FORCE: {
                            this.match(FORCE);
                            break;
                        }
                    case HASH: {
                            this.match(HASH);
                            break;
                        }
                    case KEEP: {
                            this.match(KEEP);
                            break;
                        }
                    case KEEPFIXED: {
                            this.match(KEEPFIXED);
                            break;
                        }
                    case LOOP: {
                            this.match(LOOP);
                            break;
                        }
                    case MAXDOP: {
                            this.match(MAXDOP);
                            break;
                        }
                    case MIN: {
                            this.match(MIN);
                            break;
                        }
                    case MAX: {
                            this.match(MAX);
                            break;
                        }
                    case MERGE: {
                            this.match(MERGE);
                            break;
                        }
                    case NOLOCK: {
                            this.match(NOLOCK);
                            break;
                        }
                    case PAGLOCK: {
                            this.match(PAGLOCK);
                            break;
                        }
                    case RAW: {
                            this.match(RAW);
                            break;
                        }
                    case READCOMMITED: {
                            this.match(READCOMMITED);
                            break;
                        }
                    case READPAST: {
                            this.match(READPAST);
                            break;
                        }
                    case READUNCOMMITED: {
                            this.match(READUNCOMMITED);
                            break;
                        }
                    case REMOTE: {
                            this.match(REMOTE);
                            break;
                        }
                    case REPEATABLEREAD: {
                            this.match(REPEATABLEREAD);
                            break;
                        }
                    case ROBUST: {
                            this.match(ROBUST);
                            break;
                        }
                    case ROLLUP: {
                            this.match(ROLLUP);
                            break;
                        }
                    case ROWLOCK: {
                            this.match(ROWLOCK);
                            break;
                        }
                    case SERIALIZABLE: {
                            this.match(SERIALIZABLE);
                            break;
                        }
                    case TABLOCK: {
                            this.match(TABLOCK);
                            break;
                        }
                    case TABLOCKX: {
                            this.match(TABLOCKX);
                            break;
                        }
                    case TIES: {
                            this.match(TIES);
                            break;
                        }
                    case UPDLOCK: {
                            this.match(UPDLOCK);
                            break;
                        }
                    case VIEWS: {
                            this.match(VIEWS);
                            break;
                        }
                    case XLOCK: {
                            this.match(XLOCK);
                            break;
                        }
                    case XML: {
                            this.match(XML);
                            break;
                        }
                    case XMLDATA: {
                            this.match(XMLDATA);
                            break;
                        }
                    // A token outside the list, including plain identifiers and HOLDLOCK, reaches
                    // this default and throws.
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    // Outside a trial, reports and skips to tokenSet_50_. Inside a trial,
                    // rethrows.
                    this.consumeUntil(tokenSet_50_);
                } else {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Parses one operand in three steps: an optional unary operator; then a constant,
        /// Variable, bracketed subquery or expression, parameterless function, CASE, explicit
        /// function, function, object name or CAST; then an optional COLLATE. Each of the three
        /// switches throws for a token outside both its start list and its pass-through list.
        /// </summary>
        public void subExpression() {
            
            try { // for error handling
                // First switch: PLUS, MINUS or TILDE is consumed by unaryOperator. Only one is
                // taken, so the next token must already start the operand itself.
                switch (this.LA(1)) {
                    case TILDE: 
                    case MINUS: 
                    case PLUS: {
                            unaryOperator();
                            break;
                        }
                    // These tokens start an operand with no prefix, so nothing is consumed here.
                    // The list has to stay in step with the cases of the next switch and its
                    // default branch.
                    case OPENROUNDBRACKET: 
                    case NumberLiteral: 
                    case TIES: 
                    case CUBE: 
                    case ROLLUP: 
                    case HASH: 
                    case CONCAT: 
                    case MERGE: 
                    case LOOP: 
                    case FAST: 
                    case FORCE: 
                    case MAXDOP: 
                    case ROBUST: 
                    case KEEP: 
                    case KEEPFIXED: 
                    case EXPAND: 
                    case VIEWS: 
                    case XML: 
                    case RAW: 
                    case AUTO: 
                    case EXPLICIT: 
                    case XMLDATA: 
                    case ELEMENTS: 
                    case BINARY: 
                    case BASE64: 
                    case 58: 
                    case Variable: 
                    case QuotedIdentifier: 
                    case LEFT: 
                    case RIGHT: 
                    case REMOTE: 
                    case FASTFIRSTROW: 
                    case NOLOCK: 
                    case PAGLOCK: 
                    case READCOMMITED: 
                    case READPAST: 
                    case READUNCOMMITED: 
                    case REPEATABLEREAD: 
                    case ROWLOCK: 
                    case SERIALIZABLE: 
                    case TABLOCK: 
                    case TABLOCKX: 
                    case UPDLOCK: 
                    case XLOCK: 
                    case 105: 
                    case MAX: 
                    case MIN: 
                    case 108: 
                    case 109: 
                    case 110: 
                    case 111: 
                    case 112: 
                    case 113: 
                    case 114: 
                    case 115: 
                    case 116: 
                    case 117: 
                    case 118: 
                    case 119: 
                    case EXP: 
                    case 121: 
                    case 122: 
                    case 123: 
                    case 124: 
                    case 125: 
                    case 126: 
                    case 127: 
                    case 128: 
                    case 129: 
                    case 130: 
                    case 131: 
                    case CASE: 
                    case CAST: 
                    case 138: 
                    case 139: 
                    case 141: 
                    case 142: 
                    case 143: 
                    case 144: 
                    case 145: 
                    case 146: 
                    case 147: 
                    case 148: 
                    case 149: 
                    case 150: 
                    case 151: 
                    case 152: 
                    case 153: 
                    case 154: 
                    case 155: 
                    case 156: 
                    case 157: 
                    case 158: 
                    case 159: 
                    case 160: 
                    case 161: 
                    case 162: 
                    case 163: 
                    case 164: 
                    case 165: 
                    case 166: 
                    case 167: 
                    case 168: 
                    case 169: 
                    case 170: 
                    case 171: 
                    case 172: 
                    case 173: 
                    case 174: 
                    case 175: 
                    case 176: 
                    case 177: 
                    case StringLiteral: 
                    case UnicodeStringLiteral: 
                    case NonQuotedIdentifier: 
                    case 181: 
                    case 182: 
                    case 183: 
                    case 184: {
                            break;
                        }
                    // A token that neither is a unary operator nor can start an operand is a
                    // syntax error.
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
                // Second switch: the current token picks the operand kind. The literal tokens
                // grouped first all go to constant.
                switch (this.LA(1)) {
                    case NumberLiteral: 
                    case 58: 
                    case 145: 
                    case 146: 
                    case 147: 
                    case 148: 
                    case 149: 
                    case 150: 
                    case 151: 
                    case 152: 
                    case 153: 
                    case 154: 
                    case 155: 
                    case 156: 
                    case 157: 
                    case 158: 
                    case 159: 
                    case 160: 
                    case 161: 
                    case 162: 
                    case 163: 
                    case 164: 
                    case 165: 
                    case 166: 
                    case 167: 
                    case 168: 
                    case 169: 
                    case 170: 
                    case 171: 
                    case 172: 
                    case 173: 
                    case 174: 
                    case 175: 
                    case 176: 
                    case 177: 
                    case StringLiteral: 
                    case UnicodeStringLiteral: 
                    case 181: 
                    case 182: 
                    case 183: 
                    case 184: {
                            constant();
                            break;
                        }
                    // A Variable is consumed as the whole operand.
                    case Variable: {
                            this.match(Variable);
                            break;
                        }
                    // Bracketed operand. ')' is matched after either the subquery or the nested
                    // expression.
                    case OPENROUNDBRACKET: {
                            this.match(OPENROUNDBRACKET);
                            // OpenExpression is called outside trials as soon as '(' is consumed,
                            // before the parser decides whether a subquery or an expression
                            // follows.
                            if (0 == inputState.guessing) {
                                adqlb.OpenExpression();
                            }
                            // selectStatement is trial-parsed when the token after '(' is another
                            // '(' or SELECT_ and the next is in tokenSet_17_. This is the same
                            // pre-check subTableSource uses before trying queryExpression.
                            bool synPredMatched528 = false;
                            if (((this.LA(1) == OPENROUNDBRACKET || this.LA(1) == SELECT_) && (tokenSet_17_.member(this.LA(2))))) {
                                int _m528 = this.mark();
                                synPredMatched528 = true;
                                inputState.guessing++;
                                try {
                                    selectStatement();
                                } catch (antlr.RecognitionException) {
                                    synPredMatched528 = false;
                                }
                                this.rewind(_m528);
                                inputState.guessing--;
                            }
                            if (synPredMatched528) {
                                selectStatement();
                            } else if ((tokenSet_18_.member(this.LA(1))) && (tokenSet_51_.member(this.LA(2)))) {
                                // Otherwise, when the two tokens fit tokenSet_18_ and
                                // tokenSet_51_, expression2 parses the content. For example, '( a
                                // + 1 )' never tries selectStatement, because a is neither '(' nor
                                // SELECT_.
                                expression2();
                            }
                            else {
                                // Bracketed content that is neither a subquery nor fits the
                                // expression sets is an error at the current token.
                                throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                            }
                            this.match(CLOSEROUNDBRACKET);
                            break;
                        }
                    // These four token types go straight to parameterlessFunction, with no check
                    // for a following bracket.
                    case 141: 
                    case 142: 
                    case 143: 
                    case 144: {
                            parameterlessFunction();
                            break;
                        }
                    // CASE always starts caseFunction.
                    case CASE: {
                            caseFunction();
                            break;
                        }
                    // Remaining operands start with a name-like token. Two trials and two
                    // lookahead tests, checked in order, pick explicitFunction, function, dbObject
                    // or castFunction.
                    default: {
                            bool synPredMatched533 = false;
                            // The explicit-function check is a numeric range test: it accepts any
                            // token type from AVG to TRUNCATE inclusive, followed by '('. It
                            // depends on those token types being numbered consecutively, so
                            // reordering the token definitions would change which names qualify.
                            if (((this.LA(1) >= AVG && this.LA(1) <= TRUNCATE) && (this.LA(2) == OPENROUNDBRACKET))) {
                                int _m533 = this.mark();
                                synPredMatched533 = true;
                                inputState.guessing++;
                                try {
                                    explicitFunction();
                                } catch (antlr.RecognitionException) {
                                    synPredMatched533 = false;
                                }
                                this.rewind(_m533);
                                inputState.guessing--;
                            }
                            // explicitFunction is parsed for real only after its trial succeeded.
                            // In that case the function rule is never tried for the same tokens.
                            if (synPredMatched533) {
                                explicitFunction();
                            }
                            else {
                                // The second trial, for function, uses the same pre-check as the
                                // function branch of subTableSource: a tokenSet_33_ token followed
                                // by '(' or DOT.
                                bool synPredMatched535 = false;
                                if ((tokenSet_33_.member(this.LA(1))) && (this.LA(2) == OPENROUNDBRACKET || this.LA(2) == DOT)) {
                                    int _m535 = this.mark();
                                    synPredMatched535 = true;
                                    inputState.guessing++;
                                    try {
                                        function();
                                    } catch (antlr.RecognitionException) {
                                        synPredMatched535 = false;
                                    }
                                    this.rewind(_m535);
                                    inputState.guessing--;
                                }
                                if (synPredMatched535) {
                                    function();
                                }
                                else if ((tokenSet_28_.member(this.LA(1))) && (tokenSet_52_.member(this.LA(2)))) {
                                    // When both trials were skipped or failed, a name whose first
                                    // two tokens fit tokenSet_28_ and tokenSet_52_ is parsed by
                                    // dbObject.
                                    dbObject();
                                } else if ((this.LA(1) == CAST) && (this.LA(2) == OPENROUNDBRACKET)) {
                                    // CAST followed by '(' reaches castFunction only if none of
                                    // the earlier checks claimed it, because the dbObject test is
                                    // evaluated first.
                                    castFunction();
                                }
                                else {
                                    throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                                }
                            }
                            break;
                        }
                }
                // Third switch: a COLLATE after the operand is consumed by collate. Any token from
                // the follow list ends the operand with nothing more consumed.
                switch (this.LA(1)) {
                    case COLLATE: {
                            collate();
                            break;
                        }
                    // Tokens allowed to follow an operand. The list includes PLUS, MINUS, TILDE
                    // and STAR, so this rule stops before them rather than parsing them.
                    case EOF: 
                    case 4: 
                    case CLOSEROUNDBRACKET: 
                    case WITH: 
                    case TIES: 
                    case 15: 
                    case 16: 
                    case COMMA: 
                    case 19: 
                    case 20: 
                    case 21: 
                    case CUBE: 
                    case ROLLUP: 
                    case 24: 
                    case OPTION: 
                    case HASH: 
                    case CONCAT: 
                    case MERGE: 
                    case 29: 
                    case LOOP: 
                    case JOIN: 
                    case FAST: 
                    case FORCE: 
                    case MAXDOP: 
                    case ROBUST: 
                    case KEEP: 
                    case KEEPFIXED: 
                    case EXPAND: 
                    case VIEWS: 
                    case FOR: 
                    case XML: 
                    case RAW: 
                    case AUTO: 
                    case EXPLICIT: 
                    case XMLDATA: 
                    case ELEMENTS: 
                    case BINARY: 
                    case BASE64: 
                    case 51: 
                    case 52: 
                    case 53: 
                    case 54: 
                    case 57: 
                    case 59: 
                    case 60: 
                    case 61: 
                    case 62: 
                    case 63: 
                    case STAR: 
                    case 66: 
                    case QuotedIdentifier: 
                    case 71: 
                    case 72: 
                    case CROSS: 
                    case INNER: 
                    case LEFT: 
                    case RIGHT: 
                    case FULL: 
                    case ON: 
                    case REMOTE: 
                    case ASSIGNEQUAL: 
                    case FASTFIRSTROW: 
                    case NOLOCK: 
                    case PAGLOCK: 
                    case READCOMMITED: 
                    case READPAST: 
                    case READUNCOMMITED: 
                    case REPEATABLEREAD: 
                    case ROWLOCK: 
                    case SERIALIZABLE: 
                    case TABLOCK: 
                    case TABLOCKX: 
                    case UPDLOCK: 
                    case XLOCK: 
                    case 101: 
                    case PLUS: 
                    case MAX: 
                    case MIN: 
                    case EXP: 
                    case 133: 
                    case 134: 
                    case 135: 
                    case 136: 
                    case CAST: 
                    case StringLiteral: 
                    case UnicodeStringLiteral: 
                    case NonQuotedIdentifier: 
                    case MINUS: 
                    case TILDE: 
                    case 187: 
                    case 188: 
                    case 189: 
                    case 190: 
                    case 191: 
                    case 192: 
                    case 193: 
                    case 194: 
                    case 195: 
                    case 196: 
                    case 197: 
                    case 198: {
                            break;
                        }
                    // A token that may not follow an operand is a syntax error, even though the
                    // operand itself was already parsed.
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                // Outside a trial, reports and skips to tokenSet_49_, the set collate also uses.
                // Inside a trial, rethrows so the trial fails.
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
        /// Matches exactly one of PLUS, MINUS or TILDE. subExpression calls it only when the
        /// current token is one of those three.
        /// </summary>
        public void unaryOperator() {
            
            try { // for error handling
                switch (this.LA(1)) {
                    case PLUS: {
                            this.match(PLUS);
                            break;
                        }
                    case MINUS: {
                            this.match(MINUS);
                            break;
                        }
                    case TILDE: {
                            this.match(TILDE);
                            break;
                        }
                    default: {
                            throw new antlr.NoViableAltException(this.LT(1), this.getFilename());
                        }
                }
            } catch (antlr.RecognitionException ex) {
                // Outside a trial, reports and skips to tokenSet_53_. Inside a trial, rethrows so
                // the enclosing trial fails.
                if (0 == inputState.guessing) {
                    reportError(ex);
                    this.consume();
                    this.consumeUntil(tokenSet_53_);
                } else {
                    throw;
                }
            }
        }
    }
}
