grammar Assignments;

program : assignment* EOF ;
assignment : ID '=' sum ';' ;
sum : term (('+' | '-') term)* ;
term : ID | INT | '(' sum ')' ;

ID : [a-zA-Z_]+ ;
INT : [0-9]+ ;
WS : [ \t\r\n]+ -> skip ;
