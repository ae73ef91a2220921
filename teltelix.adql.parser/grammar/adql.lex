# Lexer rules for ADQLLexClass (src/ADQLLexClass.cs), one per line:  state  tokens  next-state  regex
# States are ADQLLexExprMain (Main, 0) and ADQLLexExprSQuote (SQuote, 1). Tokens are names from adql.y,
# comma-separated, or - for text that is skipped; the matched text goes to the first token, the others are
# empty. In each state the longest match wins, and of equally long ones the first line. Keywords and
# function names are read case-insensitively; AMMSC/TRIG/MATHF only when a ( follows, so a column may be
# called exp or count. A quoted string is STRINGPART... with its quotes kept (as net.taltaza's parser keeps them),
# then STRINGEND.
Main    -            Main    \s+
Main    SELECT       Main    (?i)select
Main    ALL          Main    (?i)all
Main    DISTINCT     Main    (?i)distinct
Main    TOP          Main    (?i)top
Main    AS           Main    (?i)as
Main    FROM         Main    (?i)from
Main    WHERE        Main    (?i)where
Main    GROUP        Main    (?i)group
Main    BY           Main    (?i)by
Main    HAVING       Main    (?i)having
Main    ORDER        Main    (?i)order
Main    ASC          Main    (?i)asc
Main    DESC         Main    (?i)desc
Main    AND          Main    (?i)and
Main    OR           Main    (?i)or
Main    NOT          Main    (?i)not|!
Main    BETWEEN      Main    (?i)between
Main    LIKE         Main    (?i)like
Main    XMATCH       Main    (?i)xmatch
Main    REGION       Main    (?i)region
Main    AMMSC        Main    (?i)(avg|min|max|sum|count)(?=\s*\()
Main    TRIG         Main    (?i)(sin|cos|tan|cot|asin|acos|atan|atan2)(?=\s*\()
Main    MATHF        Main    (?i)(abs|ceiling|degrees|exp|floor|log|pi|power|radians|sqrt|square|log10|rand|round|truncate)(?=\s*\()
Main    NAME         Main    [A-Za-z_][A-Za-z0-9_]*
Main    INTNUM       Main    [0-9]+
Main    APPROXNUM    Main    ([0-9]+\.[0-9]*|\.[0-9]+)([eE][+-]?[0-9]+)?|[0-9]+[eE][+-]?[0-9]+
Main    ALLFIELDS    Main    \.\*
Main    LESSOREQUAL  Main    <=
Main    GREATOREQUAL Main    >=
Main    NOTEQUAL     Main    <>
Main    GREATER      Main    >
Main    LESS         Main    <
Main    EQUAL        Main    =
Main    MINUS        Main    -
Main    PLUS         Main    \+
Main    MULT         Main    \*
Main    DIV          Main    /
Main    OPAREN       Main    \(
Main    CPAREN       Main    \)
Main    COLON        Main    :
Main    SEMICOLON    Main    ;
Main    DOT          Main    \.
Main    COMMA        Main    ,
Main    STRINGPART   SQuote  '
SQuote  STRINGPART   SQuote  [^']+
SQuote  STRINGPART   SQuote  ''
SQuote  STRINGPART,STRINGEND Main '
