// Replacement for the lexer half of the SSVParseLib runtime (SSLex, SSLexTable, SSLexConsumer and the lexeme
// type), written from teltelix.adql.parser's calls: ADQLLexClass derives from SSLex and passes a table and a consumer to
// its constructor; ADQLYaccClass reads a token's text as lexeme().lexeme(), a char[].
// Flow: SSLexTable reads rows "state<TAB>tokens<TAB>next state<TAB>regex" (teltelix.adql.parser/tables/adql.lex.txt);
// SSLex.next() takes, among the rows of the current state, the longest match at the consumer's position (the
// first row on a tie), hands out its tokens (the text goes to the first, "-" skips the text) and moves to the
// row's next state. At the end of the text it gives token -1, for text no row matches token -2.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace SSVParseLib
{
    public class SSLexTable
    {
        internal class Row
        {
            internal int State;
            internal int[] Tokens;
            internal int Next;
            internal Regex Pattern;
        }

        internal List<Row> Rows = new List<Row>();

        public SSLexTable(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length == 0 || line[0] == '#')
                    continue;
                string[] f = line.Split(new char[] { '\t' }, 4);
                Row row = new Row();
                row.State = int.Parse(f[0]);
                row.Tokens = f[1] == "-" ? new int[0] : System.Array.ConvertAll(f[1].Split(','), int.Parse);
                row.Next = int.Parse(f[2]);
                row.Pattern = new Regex(@"\G(?:" + f[3] + ")", RegexOptions.CultureInvariant);
                Rows.Add(row);
            }
        }
    }

    public class SSLexConsumer
    {
        internal string Text;
        internal int Position;

        public SSLexConsumer(string text)
        {
            Text = text;
        }
    }

    public class SSLexLexeme
    {
        private int m_token;
        private string m_text;
        private int m_index;

        public SSLexLexeme(int token, string text, int index)
        {
            m_token = token;
            m_text = text;
            m_index = index;
        }

        public int token() { return m_token; }
        public char[] lexeme() { return m_text.ToCharArray(); }
        /// <summary>Position of the text in the consumer's input, counted from 0.</summary>
        public int index() { return m_index; }
    }

    public class SSLex
    {
        private SSLexTable m_table;
        private SSLexConsumer m_consumer;
        private int m_state;
        private Queue<SSLexLexeme> m_pending = new Queue<SSLexLexeme>();

        public SSLex(SSLexTable table, SSLexConsumer consumer)
        {
            m_table = table;
            m_consumer = consumer;
        }

        public SSLexLexeme next()
        {
            string text = m_consumer.Text;
            while (m_pending.Count == 0)
            {
                int pos = m_consumer.Position;
                if (pos >= text.Length)
                    return new SSLexLexeme(-1, "", pos);
                SSLexTable.Row best = null;
                int length = 0;
                foreach (SSLexTable.Row row in m_table.Rows)
                {
                    if (row.State != m_state)
                        continue;
                    Match m = row.Pattern.Match(text, pos);
                    if (m.Success && m.Length > length)
                    {
                        best = row;
                        length = m.Length;
                    }
                }
                if (best == null)
                {
                    m_consumer.Position++;
                    return new SSLexLexeme(-2, text.Substring(pos, 1), pos);
                }
                for (int i = 0; i < best.Tokens.Length; i++)
                    m_pending.Enqueue(new SSLexLexeme(best.Tokens[i], i == 0 ? text.Substring(pos, length) : "", pos));
                m_consumer.Position += length;
                m_state = best.Next;
            }
            return m_pending.Dequeue();
        }
    }
}
