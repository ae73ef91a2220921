/* Grammar of the query language that ADQLYaccClass (src/ADQLYaccClass.cs) gives semantic actions for,
   rebuilt from that code: the rules are written in the order of the production constants
   ADQLYaccProdP2 = 1 ... ADQLYaccProdP90 = 95, so that bison numbers them 1..95 exactly as the reduce
   cases expect, and the token numbers are those of ADQLLexClass (src/ADQLLexClass.cs). Each rule has
   the length and symbol positions its reduce case reads. The actions live in ADQLYaccClass, so none
   are written here. Tables: see maketables.py. */

%token NAME 53 INTNUM 54 APPROXNUM 55 ALL 56 AND 57 AMMSC 58 ANY 59 AS 60 ASC 61
%token AUTHORIZATION 62 BETWEEN 63 BY 64 CHARACTER 65 CHECK 66 DESC 67 DISTINCT 68
%token DOUBLE 69 EXISTS 70 FLOAT 71 FOR 72 FROM 73 GROUP 74 HAVING 75 IN 76 INTEGER 77
%token INTO 78 IS 79 KEY 80 LIKE 81 NOT 82 NULLX 83 NUMERIC 84 OF 85 ON 86 OR 87 ORDER 88
%token SELECT 89 SET 90 SMALLINT 91 SOME 92 TABLE 93 TO 94 TRIG 95 MATHF 96 UNION 97
%token UNIQUE 98 USER 99 WHERE 100 WITH 101 XMATCH 102 REGION 103 TOP 104 ASSIGN 105
%token ALLFIELDS 106 UMINUS 107 MINUS 108 PLUS 109 MULT 110 DIV 111 OPAREN 112 CPAREN 113
%token COLON 114 SEMICOLON 115 DOT 116 COMMA 117 LESSOREQUAL 118 GREATOREQUAL 119
%token NOTEQUAL 120 GREATER 121 LESS 122 EQUAL 123 STRINGPART 124 STRINGEND 126

%left OR
%left AND
%precedence NOT
%left PLUS MINUS
%left MULT DIV
%precedence UMINUS

%start start

%%

start: sql ;                                                          /*  1 P2   */
sql: query_spec ;                                                     /*  2 P3   */
query_spec: select_statement ;                                        /*  3 P4   */
select_statement: SELECT opt_all_distinct opt_top selection table_exp opt_order_by ; /* 4 P5 */
opt_all_distinct: %empty                                              /*  5 P6   */
    | ALL                                                             /*  6 P7   */
    | DISTINCT ;                                                      /*  7 P8   */
selection: selection_item_commalist ;                                 /*  8 P9   */
selection_item_commalist: selection_item                              /*  9 P10  */
    | selection_item_commalist COMMA selection_item ;                 /* 10 P11  */
selection_item: scalar_exp AS alias_name                              /* 11 P11a */
    | scalar_exp                                                      /* 12 P11b */
    | MULT ;                                                          /* 13 P11c */
alias_name: NAME ;                                                    /* 14 p11d */
table_exp: from_clause opt_where opt_group_by opt_having ;            /* 15 P12  */
from_clause: FROM table_ref_commalist ;                               /* 16 P13  */
table_ref_commalist: table_ref                                        /* 17 P14  */
    | table_ref_commalist COMMA table_ref ;                           /* 18 P15  */
table_ref: table ;                                                    /* 19 P16  */
opt_where: %empty                                                     /* 20 P17  */
    | where_clause ;                                                  /* 21 P18  */
where_clause: WHERE search_condition ;                                /* 22 P19  */
opt_group_by: %empty                                                  /* 23 P20  */
    | GROUP BY column_ref_commalist ;                                 /* 24 P21  */
column_ref_commalist: column_ref                                      /* 25 P22  */
    | column_ref_commalist COMMA column_ref ;                         /* 26 P23  */
opt_having: %empty                                                    /* 27 P24  */
    | HAVING search_condition ;                                       /* 28 P25  */
search_condition: xmatch_predicate                                    /* 29 P26  */
    | region_predicate                                                /* 30 P27  */
    | search_condition OR search_condition                            /* 31 P28  */
    | search_condition AND search_condition                           /* 32 P29  */
    | NOT search_condition                                            /* 33 P30  */
    | OPAREN search_condition CPAREN ;                                /* 34 P31  */
xmatch_predicate: xmatch_exp ;                                        /* 35 P32  */
search_condition: predicate ;                                         /* 36 P33  */
predicate: pred_body ;                                                /* 37 P34  */
pred_body: comparison_predicate                                       /* 38 P35  */
    | between_predicate                                               /* 39 P36  */
    | like_predicate ;                                                /* 40 P37  */
comparison_predicate: scalar_exp comparison scalar_exp ;              /* 41 P38  */
between_predicate: scalar_exp NOT BETWEEN scalar_exp AND scalar_exp   /* 42 P39  */
    | scalar_exp BETWEEN scalar_exp AND scalar_exp ;                  /* 43 P40  */
like_predicate: scalar_exp NOT LIKE atom                              /* 44 P41  */
    | scalar_exp LIKE atom ;                                          /* 45 P42  */
xmatch_exp: XMATCH OPAREN xmatch_table_commalist CPAREN comparison number ; /* 46 P43 */
region_predicate: REGION OPAREN string CPAREN ;                       /* 47 P44  */
scalar_exp: scalar_exp PLUS scalar_exp                                /* 48 P45  */
    | scalar_exp MINUS scalar_exp                                     /* 49 P46  */
    | scalar_exp MULT scalar_exp                                      /* 50 P47  */
    | scalar_exp DIV scalar_exp                                       /* 51 P48  */
    | PLUS scalar_exp %prec UMINUS                                    /* 52 P49  */
    | MINUS scalar_exp %prec UMINUS                                   /* 53 P50  */
    | atom                                                            /* 54 P51  */
    | column_ref                                                      /* 55 P52  */
    | function_ref                                                    /* 56 P53  */
    | OPAREN scalar_exp CPAREN ;                                      /* 57 P54  */
atom: literal ;                                                       /* 58 P55  */
function_ref: AMMSC OPAREN MULT CPAREN                                /* 59 P56  */
    | AMMSC OPAREN DISTINCT scalar_exp CPAREN                         /* 60 P57  */
    | AMMSC OPAREN ALL scalar_exp CPAREN                              /* 61 P58  */
    | AMMSC OPAREN scalar_exp CPAREN                                  /* 62 P59  */
    | TRIG OPAREN scalar_exp CPAREN                                   /* 63 P59b */
    | MATHF OPAREN scalar_exp CPAREN ;                                /* 64 P59c */
xmatch_table_commalist: xmatch_table                                  /* 65 P60  */
    | xmatch_table_commalist COMMA xmatch_table ;                     /* 66 P61  */
xmatch_table: NAME                                                    /* 67 P62  */
    | NOT NAME ;                                                      /* 68 P63  */
literal: string                                                       /* 69 P64  */
    | number ;                                                        /* 70 P66a */
column_ref: NAME DOT NAME                                             /* 71 P67  */
    | NAME ALLFIELDS ;                                                /* 72 P68  */
number: INTNUM                                                        /* 73 P69  */
    | APPROXNUM ;                                                     /* 74 P70  */
table: NAME COLON NAME NAME                                           /* 75 P71  */
    | NAME NAME ;                                                     /* 76 P71a */
comparison: EQUAL                                                     /* 77 P72  */
    | NOTEQUAL                                                        /* 78 P73  */
    | GREATOREQUAL                                                    /* 79 P74  */
    | LESSOREQUAL                                                     /* 80 P75  */
    | GREATER                                                         /* 81 P76  */
    | LESS ;                                                          /* 82 P77  */
string: string_parts STRINGEND ;                                      /* 83 P78  */
string_parts: string_parts STRINGPART                                 /* 84 P79  */
    | STRINGPART ;                                                    /* 85 p80  */
opt_order_by: %empty                                                  /* 86 p81  */
    | ORDER BY ordering_spec_commalist ;                              /* 87 p82  */
ordering_spec_commalist: ordering_spec                                /* 88 p83  */
    | ordering_spec_commalist COMMA ordering_spec ;                   /* 89 p84  */
ordering_spec: scalar_exp opt_asc_desc ;                              /* 90 p85  */
opt_asc_desc: %empty                                                  /* 91 p86  */
    | DESC                                                            /* 92 p87  */
    | ASC ;                                                           /* 93 p88  */
opt_top: %empty                                                       /* 94 P89  */
    | TOP INTNUM ;                                                    /* 95 P90  */
