#!/usr/bin/env python3
# Makes the lexer and parser tables of teltelix.adql.parser (../tables/adql.lex.txt, ../tables/adql.yacc.txt) from
# adql.lex and adql.y. Needs bison 3.8 (Debian package bison). Run: python3 teltelix.adql.parser/grammar/maketables.py
import os, re, subprocess, sys, tempfile

here = os.path.dirname(os.path.abspath(__file__))
out = os.path.join(here, '..', 'tables')
states = {'Main': 0, 'SQuote': 1}   # ADQLLexClass.ADQLLexExprMain, ADQLLexExprSQuote

grammar = open(os.path.join(here, 'adql.y')).read()
tokens = {}
for line in grammar.splitlines():
    if line.startswith('%token'):
        for name, num in re.findall(r'(\w+) (\d+)', line):
            tokens[name] = int(num)

with tempfile.TemporaryDirectory() as tmp:
    c = os.path.join(tmp, 'adql.tab.c')
    subprocess.run(['bison', '-Wall', '-Werror', '-o', c, os.path.join(here, 'adql.y')], check=True)
    code = open(c).read()

def array(name):
    body = re.search(r'yy%s\[\] =\s*\{([^}]*)\}' % name, code).group(1)
    return [int(v) for v in re.findall(r'-?\d+', body)]

def define(name):
    return int(re.search(r'#define %s +\(?(-?\d+)' % name, code).group(1))

translate = array('translate')
with open(os.path.join(out, 'adql.yacc.txt'), 'w') as f:
    f.write('# Parse tables for ADQLYaccClass, made by grammar/maketables.py from grammar/adql.y (bison LALR(1) arrays)\n')
    f.write('final %d\nntokens %d\npactninf %d\ntableninf %d\n' % (
        define('YYFINAL'), define('YYNTOKENS'), define('YYPACT_NINF'), define('YYTABLE_NINF')))
    pairs = ['0:0'] + ['%d:%d' % (n, translate[n]) for n in sorted(tokens.values())]
    f.write('translate ' + ' '.join(pairs) + '\n')
    for name in ['pact', 'defact', 'pgoto', 'defgoto', 'table', 'check', 'r1', 'r2']:
        f.write(name + ' ' + ' '.join(str(v) for v in array(name)) + '\n')

with open(os.path.join(out, 'adql.lex.txt'), 'w') as f:
    f.write('# Lexer table for ADQLLexClass, made by grammar/maketables.py from grammar/adql.lex\n')
    f.write('# state<TAB>tokens<TAB>next state<TAB>regex\n')
    for line in open(os.path.join(here, 'adql.lex')):
        if line.startswith('#') or not line.strip():
            continue
        state, toks, nxt, regex = line.rstrip('\n').split(None, 3)
        nums = ','.join(str(tokens[t]) for t in toks.split(',')) if toks != '-' else '-'
        f.write('%d\t%s\t%d\t%s\n' % (states[state], nums, states[nxt], regex))
