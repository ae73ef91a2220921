/*
 * Picks the shape of one select-list entry by trial parsing. For each candidate shape it first
 * checks one or two lookahead tokens, then marks the stream position, raises the shared guessing
 * counter, runs the candidate's rules, and rewinds whether they matched or not. The chosen rules
 * are then run a second time for real from the same token. Because the guessing counter is shared
 * with every rule called here, builder calls on adqlb stay off while any guess is running, whether
 * it started here or in a caller. In the star case StackStar runs before AddSelectItem, and every
 * other form ends with the same AddSelectItem call.
 */
namespace net.taltaza.adql {
    public partial class SqlParser:antlr.LLkParser {
        /// <summary>
        /// Parses one item of the select list. It reads tokens from the parser's stream and records
        /// the item with adqlb only during a real parse, never while guessing. The forms are tried
        /// in a fixed order: star, then forms with a leading alias2, then tableColumns,
        /// explicitFunction, function, column and expression, the last four but function optionally
        /// followed by alias1. The first form whose guess succeeds wins. On a syntax error in a
        /// real parse, the error is reported, at least one token is skipped, then every token up to
        /// the next one in tokenSet_37_, and no item is recorded.
        /// </summary>
        public void selectItem() {
            // Every RecognitionException raised in this body, including those thrown by the called
            // rules, lands in the catch at the end. What happens there depends on the guessing
            // counter: in a real parse the error is recovered from, and during a guess it is
            // rethrown.
            try {      // for error handling
                // The first lookahead token sorts the input into three groups. A lone STAR takes
                // its own short path. A long list of tokens that can start any other item goes
                // into the chain of guesses. Every other token fails at once through the default
                // case.
                switch ( LA(1) ) {
                    case STAR: {
                        // The bare star form consumes just the STAR token. No alias is read after
                        // it, and none of the trial parses below are tried.
                        match(STAR);
                        // A guessing value above zero means some caller is trial-parsing through
                        // this rule. The builder must then be left untouched, because the tokens
                        // will be read again after the rewind. Without this test a star could be
                        // stacked twice.
                        if (0==inputState.guessing) { adqlb.StackStar(); }
                        break;
                    }
                    // These token types can start an aliased item, a table wildcard, a function
                    // call, a column or an expression. Each sub-form below makes its own narrower
                    // test before it guesses, so reaching this case does not mean any of them will
                    // match.
                    case 5:
                    case 9:
                    case 12:
                    case 22:
                    case 23:
                    case 26:
                    case 27:
                    case 28:
                    case 30:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 58:
                    case 65:
                    case 69:
                    case 78:
                    case 79:
                    case 83:
                    case 86:
                    case 88:
                    case 89:
                    case 90:
                    case 91:
                    case 92:
                    case 93:
                    case 94:
                    case 95:
                    case 96:
                    case 97:
                    case 98:
                    case 99:
                    case 104:
                    case 105:
                    case 106:
                    case 107:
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
                    case 120:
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
                    case 132:
                    case 137:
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
                    case 178:
                    case 179:
                    case 180:
                    case 181:
                    case 182:
                    case 183:
                    case 184:
                    case 185:
                    case 186:
                    {
                        // Each synPredMatched flag follows the same pattern. It starts false, is
                        // set true before the guess, and is reset to false if the guess raises a
                        // recognition error. It stays false without any guess when the cheap token
                        // test does not pass.
                        bool synPredMatched338 = false;
                        // This two-token test is cheap, and it runs before the costly trial parse.
                        // An item whose second token is not ASSIGNEQUAL skips every alias2 form
                        // without consuming input or touching the guessing counter.
                        if (((tokenSet_32_.member(LA(1))) && (LA(2)==ASSIGNEQUAL)))
                        {
                            // mark() records the stream position so that rewind() can bring the
                            // reader back to the first token of the item. The real parse then
                            // starts from the same token the guess saw.
                            int _m338 = mark();
                            synPredMatched338 = true;
                            // The guessing counter is raised rather than set. A guess nested
                            // inside another guess stays in guessing mode when the inner one ends
                            // and lowers the counter by one.
                            inputState.guessing++;
                            try {
                                {
                                    // Only alias2 is tried here. Success here commits the item to
                                    // the four alias2 forms below, each of which makes the same
                                    // two-token test again before its own longer guess.
                                    alias2();
                                }
                            }
                            catch (antlr.RecognitionException)
                            {
                                // A failed guess only clears the flag. The exception is swallowed
                                // here, so the next alternative gets a chance instead of the whole
                                // item failing.
                                synPredMatched338 = false;
                            }
                            // The rewind comes after the try and catch, so it takes place after a
                            // match and after a recognition error alike. The counter is lowered
                            // only after the rewind, keeping the replayed tokens under guessing
                            // mode until the reader is back at the mark.
                            rewind(_m338);
                            inputState.guessing--;
                        }
                        // Inside the alias2 group, four guesses are tried in order: alias2 with
                        // dbObject and a comma, alias2 with dbObject and an operator or bracket,
                        // alias2 with a column, and alias2 with an expression.
                        if ( synPredMatched338 ) {
                            bool synPredMatched340 = false;
                            if (((tokenSet_32_.member(LA(1))) && (LA(2)==ASSIGNEQUAL)))
                            {
                                int _m340 = mark();
                                synPredMatched340 = true;
                                inputState.guessing++;
                                try {
                                    {
                                        alias2();
                                        // This guess goes on past alias2. It needs a dbObject and
                                        // then a comma, so it fits only when this item is followed
                                        // by another item in the list.
                                        dbObject();
                                        match(COMMA);
                                    }
                                }
                                catch (antlr.RecognitionException)
                                {
                                    synPredMatched340 = false;
                                }
                                rewind(_m340);
                                inputState.guessing--;
                            }
                            // When alias2, dbObject and a comma matched in the guess, the real
                            // parse reads alias2 and then column(). The comma is left in the
                            // stream for the caller.
                            if ( synPredMatched340 ) {
                                alias2();
                                column();
                            }
                            else {
                                // This guess looks at the token right after the dbObject. An
                                // operator or an opening bracket there means the name begins a
                                // larger expression or a call, so the item has to be parsed as an
                                // expression rather than as a plain column.
                                bool synPredMatched343 = false;
                                if (((tokenSet_32_.member(LA(1))) && (LA(2)==ASSIGNEQUAL)))
                                {
                                    int _m343 = mark();
                                    synPredMatched343 = true;
                                    inputState.guessing++;
                                    try {
                                        {
                                            alias2();
                                            dbObject();
                                            {
                                                // A small switch on the token after dbObject. The
                                                // operator tokens go to binaryOperator, the bracket
                                                // is matched on its own, and any other token ends
                                                // the guess with an error.
                                                switch ( LA(1) )
                                                {
                                                    case STAR:
                                                    case 104:
                                                    case 185:
                                                    case 186:
                                                    case 187:
                                                    case 188:
                                                    case 189:
                                                    case 190:
                                                    case 191:
                                                    {
                                                        // binaryOperator consumes only the operator token.
                                                        // That is enough evidence for choosing the
                                                        // expression form, so nothing after the operator is
                                                        // checked.
                                                        binaryOperator();
                                                        break;
                                                    }
                                                    case 5:
                                                    {
                                                        // Only the opening bracket is matched. The call's
                                                        // arguments are not checked, because the expression
                                                        // rule parses them after the rewind.
                                                        match(OPENROUNDBRACKET);
                                                        break;
                                                    }
                                                    default:
                                                    {
                                                        // Throwing here is what makes the guess fail. The
                                                        // catch just below turns the error into a false
                                                        // flag.
                                                        throw new antlr.NoViableAltException(LT(1), getFilename());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (antlr.RecognitionException)
                                    {
                                        synPredMatched343 = false;
                                    }
                                    rewind(_m343);
                                    inputState.guessing--;
                                }
                                // When a name is followed by an operator or bracket, the item is
                                // read as alias2 followed by a full expression. dbObject was only
                                // a probe during the guess.
                                if ( synPredMatched343 ) {
                                    alias2();
                                    expression();
                                }
                                else {
                                    // This third alias2 guess takes any column after alias2,
                                    // whatever token follows. It is tried only after the comma
                                    // form and the operator form have both failed.
                                    bool synPredMatched346 = false;
                                    if (((tokenSet_32_.member(LA(1))) && (LA(2)==ASSIGNEQUAL)))
                                    {
                                        int _m346 = mark();
                                        synPredMatched346 = true;
                                        inputState.guessing++;
                                        try {
                                            {
                                                alias2();
                                                column();
                                            }
                                        }
                                        catch (antlr.RecognitionException)
                                        {
                                            synPredMatched346 = false;
                                        }
                                        rewind(_m346);
                                        inputState.guessing--;
                                    }
                                    // When alias2 plus a column matched without a trailing comma,
                                    // operator or bracket, the item is parsed as alias2 and
                                    // column.
                                    if ( synPredMatched346 ) {
                                        alias2();
                                        column();
                                    }
                                    else {
                                        // This is the last alias2 form. The whole expression after
                                        // alias2 must parse, which covers shapes that do not start
                                        // with a dbObject.
                                        bool synPredMatched349 = false;
                                        if (((tokenSet_32_.member(LA(1))) && (LA(2)==ASSIGNEQUAL)))
                                        {
                                            int _m349 = mark();
                                            synPredMatched349 = true;
                                            inputState.guessing++;
                                            try {
                                                {
                                                    alias2();
                                                    expression();
                                                }
                                            }
                                            catch (antlr.RecognitionException)
                                            {
                                                synPredMatched349 = false;
                                            }
                                            rewind(_m349);
                                            inputState.guessing--;
                                        }
                                        if ( synPredMatched349 ) {
                                            // Reaching this point means this guess matched. The
                                            // real parse replays alias2 and expression, and since
                                            // no alias1 switch follows, an alias2 item takes no
                                            // trailing alias.
                                            alias2();
                                            expression();
                                        }
                                        else {
                                            // The item began with something that parses as alias2,
                                            // yet none of the four forms fit what follows. The
                                            // item is rejected, and in a real parse the catch at
                                            // the end reports the error and skips ahead.
                                            throw new antlr.NoViableAltException(LT(1), getFilename());
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            bool synPredMatched353 = false;
                            // The table wildcard guess is tried only when the second token is
                            // DOT_STAR or DOT. A name followed by anything else moves straight on
                            // to the function checks.
                            if (((tokenSet_28_.member(LA(1))) && (LA(2)==DOT_STAR || LA(2)==DOT)))
                            {
                                int _m353 = mark();
                                synPredMatched353 = true;
                                inputState.guessing++;
                                try {
                                    {
                                        // tableColumns is tried before the function and column
                                        // forms. A qualified name with a dot would otherwise be
                                        // taken by one of those later forms.
                                        tableColumns();
                                    }
                                }
                                catch (antlr.RecognitionException)
                                {
                                    synPredMatched353 = false;
                                }
                                rewind(_m353);
                                inputState.guessing--;
                            }
                            if ( synPredMatched353 ) {
                                // tableColumns is read with no alias after it, and the select item
                                // ends here.
                                tableColumns();
                            }
                            else {
                                bool synPredMatched357 = false;
                                // The first test relies on the token type numbers from AVG through
                                // TRUNCATE being contiguous, so it is a range check and not a set
                                // lookup. Reordering or inserting token types changes which tokens
                                // count as explicit functions. The second token has to be an opening bracket.
                                if (((LA(1) >= AVG && LA(1) <= TRUNCATE) && (LA(2)==OPENROUNDBRACKET)))
                                {
                                    int _m357 = mark();
                                    synPredMatched357 = true;
                                    inputState.guessing++;
                                    try {
                                        {
                                            explicitFunction();
                                            // A function followed by a binary operator, here and in the
                                            // function guess, is left to the expression guess below.
                                            if (tokenSet_15_.member(LA(1)))
                                                throw new antlr.NoViableAltException(LT(1), getFilename());
                                        }
                                    }
                                    catch (antlr.RecognitionException)
                                    {
                                        synPredMatched357 = false;
                                    }
                                    rewind(_m357);
                                    inputState.guessing--;
                                }
                                if ( synPredMatched357 ) {
                                    // After the explicit function has been read for real, only the
                                    // alias test below comes before the item is added.
                                    explicitFunction();
                                    // An optional trailing alias1, as after a column.
                                    if (!tokenSet_37_.member(LA(1)))
                                        alias1();
                                }
                                else {
                                    bool synPredMatched361 = false;
                                    // The generic function guess needs a first token from
                                    // tokenSet_33_ followed by an opening bracket or a dot, so
                                    // qualified function names are accepted here as well.
                                    if (((tokenSet_33_.member(LA(1))) && (LA(2)==OPENROUNDBRACKET || LA(2)==DOT)))
                                    {
                                        int _m361 = mark();
                                        synPredMatched361 = true;
                                        inputState.guessing++;
                                        try {
                                            {
                                                // function is guessed only after explicitFunction.
                                                // Tokens from AVG through TRUNCATE are claimed by
                                                // the explicit form first when its guess succeeds.
                                                function();
                                                if (tokenSet_15_.member(LA(1)))
                                                    throw new antlr.NoViableAltException(LT(1), getFilename());
                                            }
                                        }
                                        catch (antlr.RecognitionException)
                                        {
                                            synPredMatched361 = false;
                                        }
                                        rewind(_m361);
                                        inputState.guessing--;
                                    }
                                    if ( synPredMatched361 ) {
                                        // A generic function item is read with no alias switch
                                        // after it, unlike explicitFunction, column and
                                        // expression.
                                        function();
                                    }
                                    else {
                                        bool synPredMatched366 = false;
                                        // This test and the one for the plain column form further
                                        // down share the same first and second token sets. Only
                                        // the comma at the end of this guess tells them apart.
                                        if (((tokenSet_34_.member(LA(1))) && (tokenSet_35_.member(LA(2)))))
                                        {
                                            int _m366 = mark();
                                            synPredMatched366 = true;
                                            inputState.guessing++;
                                            try {
                                                {
                                                    // This guess needs a dbObject, an optional alias1
                                                    // and then a comma. It succeeds only for a
                                                    // name-shaped item that is not the last one in the
                                                    // list.
                                                    dbObject();
                                                    {
                                                        // The long case list holds the tokens that can start
                                                        // alias1. The lone case with an empty body lets the
                                                        // guess go straight on to the comma, and any other
                                                        // token makes the guess fail.
                                                        switch ( LA(1) )
                                                        {
                                                            case 12:
                                                            case 22:
                                                            case 23:
                                                            case 26:
                                                            case 27:
                                                            case 28:
                                                            case 30:
                                                            case 32:
                                                            case 33:
                                                            case 34:
                                                            case 35:
                                                            case 37:
                                                            case 38:
                                                            case 39:
                                                            case 40:
                                                            case 43:
                                                            case 44:
                                                            case 45:
                                                            case 46:
                                                            case 47:
                                                            case 48:
                                                            case 49:
                                                            case 50:
                                                            case 69:
                                                            case 83:
                                                            case 86:
                                                            case 88:
                                                            case 89:
                                                            case 90:
                                                            case 91:
                                                            case 92:
                                                            case 93:
                                                            case 94:
                                                            case 95:
                                                            case 96:
                                                            case 97:
                                                            case 98:
                                                            case 99:
                                                            case 101:
                                                            case 106:
                                                            case 107:
                                                            case 120:
                                                            case 137:
                                                            case 178:
                                                            case 179:
                                                            case 180:
                                                            {
                                                                // During a guess alias1 is only checked, not
                                                                // recorded, since guessing is above zero.
                                                                alias1();
                                                                break;
                                                            }
                                                            case 18:
                                                            {
                                                                break;
                                                            }
                                                            default:
                                                            {
                                                                throw new antlr.NoViableAltException(LT(1), getFilename());
                                                            }
                                                        }
                                                    }
                                                    // The comma is matched inside the guess and then
                                                    // rewound, so it stays in the stream after the real
                                                    // column parse for the caller to handle.
                                                    match(COMMA);
                                                }
                                            }
                                            catch (antlr.RecognitionException)
                                            {
                                                synPredMatched366 = false;
                                            }
                                            rewind(_m366);
                                            inputState.guessing--;
                                        }
                                        if ( synPredMatched366 ) {
                                            // column() is run for real here, and the trailing
                                            // alias switch below runs again even though the guess
                                            // already checked it.
                                            column();
                                            {
                                                // This switch follows every column or expression
                                                // item. A token that can start alias1 leads to
                                                // alias1, a token from the second list ends the item
                                                // with no alias, and any other token is a syntax
                                                // error.
                                                switch ( LA(1) )
                                                {
                                                    case 12:
                                                    case 22:
                                                    case 23:
                                                    case 26:
                                                    case 27:
                                                    case 28:
                                                    case 30:
                                                    case 32:
                                                    case 33:
                                                    case 34:
                                                    case 35:
                                                    case 37:
                                                    case 38:
                                                    case 39:
                                                    case 40:
                                                    case 43:
                                                    case 44:
                                                    case 45:
                                                    case 46:
                                                    case 47:
                                                    case 48:
                                                    case 49:
                                                    case 50:
                                                    case 69:
                                                    case 83:
                                                    case 86:
                                                    case 88:
                                                    case 89:
                                                    case 90:
                                                    case 91:
                                                    case 92:
                                                    case 93:
                                                    case 94:
                                                    case 95:
                                                    case 96:
                                                    case 97:
                                                    case 98:
                                                    case 99:
                                                    case 101:
                                                    case 106:
                                                    case 107:
                                                    case 120:
                                                    case 137:
                                                    case 178:
                                                    case 179:
                                                    case 180:
                                                    {
                                                        // alias1 consumes the alias after the item, so the
                                                        // builder sees it before AddSelectItem closes the
                                                        // item.
                                                        alias1();
                                                        break;
                                                    }
                                                    // These token types end the item with no alias. The
                                                    // same list appears after each column and expression
                                                    // form, so if it changes, every copy must change
                                                    // with it.
                                                    case 1:
                                                    case 4:
                                                    case 6:
                                                    case 15:
                                                    case 16:
                                                    case 18:
                                                    case 21:
                                                    case 24:
                                                    case 25:
                                                    case 29:
                                                    case 41:
                                                    case 51:
                                                    case 72:
                                                    {
                                                        break;
                                                    }
                                                    default:
                                                    {
                                                        // A token that neither starts an alias nor ends the
                                                        // item makes the whole select item fail, even though
                                                        // the column itself parsed.
                                                        throw new antlr.NoViableAltException(LT(1), getFilename());
                                                    }
                                                }
                                            }
                                        }
                                        else {
                                            bool synPredMatched369 = false;
                                            // This expression guess runs before the plain column
                                            // guess. A name followed by an operator or bracket has
                                            // to become an expression rather than stop at the
                                            // name.
                                            if (((tokenSet_18_.member(LA(1))) && (tokenSet_36_.member(LA(2)))))
                                            {
                                                int _m369 = mark();
                                                synPredMatched369 = true;
                                                inputState.guessing++;
                                                try {
                                                    {
                                                        // As in the alias2 group, dbObject serves only as a
                                                        // probe here, and the token after it decides the
                                                        // form.
                                                        dbObject();
                                                        {
                                                            switch ( LA(1) )
                                                            {
                                                                case STAR:
                                                                case 104:
                                                                case 185:
                                                                case 186:
                                                                case 187:
                                                                case 188:
                                                                case 189:
                                                                case 190:
                                                                case 191:
                                                                {
                                                                    binaryOperator();
                                                                    break;
                                                                }
                                                                case 5:
                                                                {
                                                                    match(OPENROUNDBRACKET);
                                                                    break;
                                                                }
                                                                default:
                                                                {
                                                                    // Any other token after the name means this is not
                                                                    // an operator or call expression, so the plain
                                                                    // column form below gets the next try.
                                                                    throw new antlr.NoViableAltException(LT(1), getFilename());
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (antlr.RecognitionException)
                                                {
                                                    synPredMatched369 = false;
                                                }
                                                rewind(_m369);
                                                inputState.guessing--;
                                            }
                                            if ( synPredMatched369 ) {
                                                // When the name is followed by an operator or
                                                // bracket, the whole item is parsed as an
                                                // expression, which then takes the optional alias1.
                                                expression();
                                                {
                                                    switch ( LA(1) )
                                                    {
                                                        case 12:
                                                        case 22:
                                                        case 23:
                                                        case 26:
                                                        case 27:
                                                        case 28:
                                                        case 30:
                                                        case 32:
                                                        case 33:
                                                        case 34:
                                                        case 35:
                                                        case 37:
                                                        case 38:
                                                        case 39:
                                                        case 40:
                                                        case 43:
                                                        case 44:
                                                        case 45:
                                                        case 46:
                                                        case 47:
                                                        case 48:
                                                        case 49:
                                                        case 50:
                                                        case 69:
                                                        case 83:
                                                        case 86:
                                                        case 88:
                                                        case 89:
                                                        case 90:
                                                        case 91:
                                                        case 92:
                                                        case 93:
                                                        case 94:
                                                        case 95:
                                                        case 96:
                                                        case 97:
                                                        case 98:
                                                        case 99:
                                                        case 101:
                                                        case 106:
                                                        case 107:
                                                        case 120:
                                                        case 137:
                                                        case 178:
                                                        case 179:
                                                        case 180:
                                                        {
                                                            alias1();
                                                            break;
                                                        }
                                                        case 1:
                                                        case 4:
                                                        case 6:
                                                        case 15:
                                                        case 16:
                                                        case 18:
                                                        case 21:
                                                        case 24:
                                                        case 25:
                                                        case 29:
                                                        case 41:
                                                        case 51:
                                                        case 72:
                                                        {
                                                            break;
                                                        }
                                                        default:
                                                        {
                                                            throw new antlr.NoViableAltException(LT(1), getFilename());
                                                        }
                                                    }
                                                }
                                            }
                                            else {
                                                // A plain column guess with no check of the token
                                                // that follows. It is reached only once the comma
                                                // form and the operator form have failed, for
                                                // example for the last item before the list ends.
                                                bool synPredMatched372 = false;
                                                if (((tokenSet_34_.member(LA(1))) && (tokenSet_35_.member(LA(2)))))
                                                {
                                                    int _m372 = mark();
                                                    synPredMatched372 = true;
                                                    inputState.guessing++;
                                                    try {
                                                        {
                                                            column();
                                                        }
                                                    }
                                                    catch (antlr.RecognitionException)
                                                    {
                                                        synPredMatched372 = false;
                                                    }
                                                    rewind(_m372);
                                                    inputState.guessing--;
                                                }
                                                if ( synPredMatched372 ) {
                                                    // The column is parsed for real, and an alias or one
                                                    // of the tokens that end the item must follow.
                                                    column();
                                                    {
                                                        switch ( LA(1) )
                                                        {
                                                            case 12:
                                                            case 22:
                                                            case 23:
                                                            case 26:
                                                            case 27:
                                                            case 28:
                                                            case 30:
                                                            case 32:
                                                            case 33:
                                                            case 34:
                                                            case 35:
                                                            case 37:
                                                            case 38:
                                                            case 39:
                                                            case 40:
                                                            case 43:
                                                            case 44:
                                                            case 45:
                                                            case 46:
                                                            case 47:
                                                            case 48:
                                                            case 49:
                                                            case 50:
                                                            case 69:
                                                            case 83:
                                                            case 86:
                                                            case 88:
                                                            case 89:
                                                            case 90:
                                                            case 91:
                                                            case 92:
                                                            case 93:
                                                            case 94:
                                                            case 95:
                                                            case 96:
                                                            case 97:
                                                            case 98:
                                                            case 99:
                                                            case 101:
                                                            case 106:
                                                            case 107:
                                                            case 120:
                                                            case 137:
                                                            case 178:
                                                            case 179:
                                                            case 180:
                                                            {
                                                                alias1();
                                                                break;
                                                            }
                                                            case 1:
                                                            case 4:
                                                            case 6:
                                                            case 15:
                                                            case 16:
                                                            case 18:
                                                            case 21:
                                                            case 24:
                                                            case 25:
                                                            case 29:
                                                            case 41:
                                                            case 51:
                                                            case 72:
                                                            {
                                                                break;
                                                            }
                                                            default:
                                                            {
                                                                throw new antlr.NoViableAltException(LT(1), getFilename());
                                                            }
                                                        }
                                                    }
                                                }
                                                else {
                                                    // This last guess takes any full expression,
                                                    // covering items that start with something other
                                                    // than a name, such as a literal or a bracket, if
                                                    // those tokens are in tokenSet_18_.
                                                    bool synPredMatched375 = false;
                                                    if (((tokenSet_18_.member(LA(1))) && (tokenSet_36_.member(LA(2)))))
                                                    {
                                                        int _m375 = mark();
                                                        synPredMatched375 = true;
                                                        inputState.guessing++;
                                                        try {
                                                            {
                                                                expression();
                                                            }
                                                        }
                                                        catch (antlr.RecognitionException)
                                                        {
                                                            synPredMatched375 = false;
                                                        }
                                                        rewind(_m375);
                                                        inputState.guessing--;
                                                    }
                                                    if ( synPredMatched375 ) {
                                                        // When only the general expression fits, it is
                                                        // parsed for real, followed by the same alias-or-end
                                                        // switch used by the column forms.
                                                        expression();
                                                        {
                                                            switch ( LA(1) )
                                                            {
                                                                case 12:
                                                                case 22:
                                                                case 23:
                                                                case 26:
                                                                case 27:
                                                                case 28:
                                                                case 30:
                                                                case 32:
                                                                case 33:
                                                                case 34:
                                                                case 35:
                                                                case 37:
                                                                case 38:
                                                                case 39:
                                                                case 40:
                                                                case 43:
                                                                case 44:
                                                                case 45:
                                                                case 46:
                                                                case 47:
                                                                case 48:
                                                                case 49:
                                                                case 50:
                                                                case 69:
                                                                case 83:
                                                                case 86:
                                                                case 88:
                                                                case 89:
                                                                case 90:
                                                                case 91:
                                                                case 92:
                                                                case 93:
                                                                case 94:
                                                                case 95:
                                                                case 96:
                                                                case 97:
                                                                case 98:
                                                                case 99:
                                                                case 101:
                                                                case 106:
                                                                case 107:
                                                                case 120:
                                                                case 137:
                                                                case 178:
                                                                case 179:
                                                                case 180:
                                                                {
                                                                    alias1();
                                                                    break;
                                                                }
                                                                case 1:
                                                                case 4:
                                                                case 6:
                                                                case 15:
                                                                case 16:
                                                                case 18:
                                                                case 21:
                                                                case 24:
                                                                case 25:
                                                                case 29:
                                                                case 41:
                                                                case 51:
                                                                case 72:
                                                                {
                                                                    break;
                                                                }
                                                                default:
                                                                {
                                                                    throw new antlr.NoViableAltException(LT(1), getFilename());
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        // None of the guesses matched, so the item is
                                                        // rejected here. In a real parse this error goes
                                                        // through the same recovery as every other failure
                                                        // in this method.
                                                        throw new antlr.NoViableAltException(LT(1), getFilename());
                                                    }
                                                }                                       }
                                        }
                                    }
                                }
                            }
                        }
                        // The break leaves the outer switch, so every form reached from the big
                        // case list ends up at the AddSelectItem call below.
                        break;
                    }
                    default:
                    {
                        // A first token outside STAR and the big case list cannot start any select
                        // item. The NoViableAltException carries that token and the file name for
                        // reporting.
                        throw new antlr.NoViableAltException(LT(1), getFilename());
                    }
                }
                // The item is added to adqlb only once a form has been fully read and no error was
                // raised, and only outside any guess. A failed item therefore never reaches the
                // builder.
                if (0==inputState.guessing) {
                    adqlb.AddSelectItem();
                }
            }
            catch (antlr.RecognitionException ex) {
                // Recovery runs only in a real parse. During a guess the error has to reach the
                // guess's own catch so that the guess's flag can be cleared.
                if (0==inputState.guessing) {
                    reportError(ex);
                    // The single consume() ensures progress even when the bad token is itself in
                    // tokenSet_37_, where consumeUntil alone would stop without moving and the
                    // caller could loop on the same token.
                    consume();
                    // Tokens are skipped until one from tokenSet_37_ appears, which gives the
                    // caller a point to carry on from. The skipped tokens are lost, and no item is
                    // added for them.
                    consumeUntil(tokenSet_37_);
                } else {
                    // Rethrowing keeps the error inside the guess that a caller started. The
                    // caller's catch clears its flag, and the caller's rewind undoes any tokens
                    // read here.
                    throw;
                }
            }
}

    }
}
