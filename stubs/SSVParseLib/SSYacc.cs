// Replacement for the parser half of the SSVParseLib runtime (SSYacc, SSYaccTable, SSYaccStackElement),
// written from teltelix.adql.parser's calls: ADQLYaccClass derives from SSYacc, overrides reduce(production, size) and
// stackElement(), and reads the right-hand side of the rule being reduced through elementFromProduction(i),
// i = 0 being the leftmost symbol.
// Flow: SSYaccTable reads LALR(1) tables in bison's yacc.c array form (teltelix.adql.parser/tables/adql.yacc.txt, made from
// a grammar whose rules are numbered as the reduce cases; the arrays number each rule one higher). parse()
// shifts the lexer's tokens onto the stack in elements made by stackElement(), each holding its lexeme; on a
// reduction by rule p of length n it calls reduce(p, n), pops the n elements and pushes the element reduce
// returns. The start rule 0 is never reduced: parse() returns once the end of text is shifted. A token no state
// expects throws SSYaccException.
using System;
using System.Collections.Generic;
using System.IO;

namespace SSVParseLib
{
    public class SSYaccTable
    {
        internal int Final, NTokens, PactNinf, TableNinf;
        internal int[] Pact, Defact, Pgoto, Defgoto, Table, Check, R1, R2;
        private Dictionary<int, int> m_translate = new Dictionary<int, int>();

        public SSYaccTable(TextReader reader)
        {
            Dictionary<string, string[]> lines = new Dictionary<string, string[]>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length == 0 || line[0] == '#')
                    continue;
                string[] f = line.Split(' ');
                lines[f[0]] = f;
            }
            Final = int.Parse(lines["final"][1]);
            NTokens = int.Parse(lines["ntokens"][1]);
            PactNinf = int.Parse(lines["pactninf"][1]);
            TableNinf = int.Parse(lines["tableninf"][1]);
            for (int i = 1; i < lines["translate"].Length; i++)
            {
                string[] pair = lines["translate"][i].Split(':');
                m_translate[int.Parse(pair[0])] = int.Parse(pair[1]);
            }
            Pact = Numbers(lines["pact"]);
            Defact = Numbers(lines["defact"]);
            Pgoto = Numbers(lines["pgoto"]);
            Defgoto = Numbers(lines["defgoto"]);
            Table = Numbers(lines["table"]);
            Check = Numbers(lines["check"]);
            R1 = Numbers(lines["r1"]);
            R2 = Numbers(lines["r2"]);
        }

        private static int[] Numbers(string[] f)
        {
            int[] n = new int[f.Length - 1];
            for (int i = 0; i < n.Length; i++)
                n[i] = int.Parse(f[i + 1]);
            return n;
        }

        /// <summary>Symbol of a lexer token: end of text (-1) is 0, an unknown token the undefined symbol 2.</summary>
        internal int Symbol(int token)
        {
            int symbol;
            if (token < 0)
                return 0;
            return m_translate.TryGetValue(token, out symbol) ? symbol : 2;
        }
    }

    public class SSYaccStackElement
    {
        private SSLexLexeme m_lexeme;

        public SSLexLexeme lexeme() { return m_lexeme; }
        internal void setLexeme(SSLexLexeme lexeme) { m_lexeme = lexeme; }
    }

    public class SSYaccException : Exception
    {
        public SSLexLexeme Lexeme;

        public SSYaccException(SSLexLexeme lexeme)
            : base(lexeme.token() == -1 ? "syntax error at the end of the text"
                   : "syntax error at position " + lexeme.index() + " near '" + new string(lexeme.lexeme()) + "'")
        {
            Lexeme = lexeme;
        }
    }

    public abstract class SSYacc
    {
        private SSYaccTable m_table;
        private SSLex m_lex;
        private List<SSYaccStackElement> m_elements = new List<SSYaccStackElement>();
        private int m_size;

        protected SSYacc(SSYaccTable table, SSLex lex)
        {
            m_table = table;
            m_lex = lex;
        }

        public abstract SSYaccStackElement reduce(int q_prod, int q_size);

        public virtual SSYaccStackElement stackElement()
        {
            return new SSYaccStackElement();
        }

        protected SSYaccStackElement elementFromProduction(int i)
        {
            return m_elements[m_elements.Count - m_size + i];
        }

        public void parse()
        {
            SSYaccTable t = m_table;
            List<int> states = new List<int>();
            int state = 0;
            SSLexLexeme look = null;
            states.Add(state);
            m_elements.Add(stackElement());
            while (state != t.Final)
            {
                int rule = t.Defact[state];
                int n = t.Pact[state];
                if (n != t.PactNinf)
                {
                    if (look == null)
                        look = m_lex.next();
                    int symbol = t.Symbol(look.token());
                    n += symbol;
                    if (n >= 0 && n < t.Table.Length && t.Check[n] == symbol)
                    {
                        if (t.Table[n] > 0)
                        {
                            SSYaccStackElement shifted = stackElement();
                            shifted.setLexeme(look);
                            m_elements.Add(shifted);
                            state = t.Table[n];
                            states.Add(state);
                            look = null;
                            continue;
                        }
                        rule = t.Table[n] == t.TableNinf ? 0 : -t.Table[n];
                    }
                }
                if (rule == 0)
                    throw new SSYaccException(look ?? m_lex.next());
                m_size = t.R2[rule];
                // The arrays number rules one above the grammar (bison's yacc.c form); reduce gets the grammar's number.
                SSYaccStackElement reduced = reduce(rule - 1, m_size);
                m_elements.RemoveRange(m_elements.Count - m_size, m_size);
                states.RemoveRange(states.Count - m_size, m_size);
                int lhs = t.R1[rule] - t.NTokens;
                int top = states[states.Count - 1];
                int g = t.Pgoto[lhs] + top;
                state = g >= 0 && g < t.Table.Length && t.Check[g] == top ? t.Table[g] : t.Defgoto[lhs];
                states.Add(state);
                m_elements.Add(reduced);
            }
        }
    }
}
