namespace ZensaLor.Core.Expressions {
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using Antlr.Runtime;
	using Antlr.Runtime.Tree;

[System.CLSCompliant(false)]
[GeneratedCode("ANTLR", "3.5.2")]
public class ExpressionEvaluatorParser : Parser {
	internal static readonly string[] tokenNames = new string[] {
		"<invalid>", "<EOR>", "<DOWN>", "<UP>", "AND", "ANY", "AS", "BOOLEAN", "CLOSE", "COMMA", "COMMENT", "CONDITION", "CONTAINS", "DATEADD", "DATETIME", "DIV", "EQUALS", "ESCqs", "EXPLIST", "End_Comment", "EscapeSequence", "FALSE", "FLOAT", "GT", "GTEQ", "HEX_DIGIT", "HL7PATH", "IDENT", "IN", "INTEGER", "INTO", "IS", "IS_NULL", "LIKE", "LINE_COMMENT", "LT", "LTEQ", "Line_Comment", "MATCH", "MINUS", "MOD", "MULT", "NEGATE", "NINT", "NOT", "NOTEQUALS", "NOT_CONTAINS", "NOT_IN", "NOT_LIKE", "NOT_NULL", "NOT_REGEX", "NULL", "NULLCOALESCE", "OPEN", "OR", "PARAM", "PLUS", "POW", "REGEX", "SELECT", "STRING", "Start_Comment", "TABLE", "TOP", "TRUE", "VERBATIM_STRING_LITERAL_CHARACTER", "WHERE", "WS", "XINT", "'!'", "':'"
	};
    public const int EOF = -1;
	public const int T__69 = 69;
	public const int T__70 = 70;
	public const int AND = 4;
	public const int ANY = 5;
	public const int AS = 6;
	public const int BOOLEAN = 7;
	public const int CLOSE = 8;
	public const int COMMA = 9;
	public const int COMMENT = 10;
	public const int CONDITION = 11;
	public const int CONTAINS = 12;
	public const int DATEADD = 13;
	public const int DATETIME = 14;
	public const int DIV = 15;
	public const int EQUALS = 16;
	public const int ESCqs = 17;
	public const int EXPLIST = 18;
	public const int End_Comment = 19;
	public const int EscapeSequence = 20;
	public const int FALSE = 21;
	public const int FLOAT = 22;
	public const int GT = 23;
	public const int GTEQ = 24;
	public const int HEX_DIGIT = 25;
	public const int HL7PATH = 26;
	public const int IDENT = 27;
	public const int IN = 28;
	public const int INTEGER = 29;
	public const int INTO = 30;
	public const int IS = 31;
	public const int IS_NULL = 32;
	public const int LIKE = 33;
	public const int LINE_COMMENT = 34;
	public const int LT = 35;
	public const int LTEQ = 36;
	public const int Line_Comment = 37;
	public const int MATCH = 38;
	public const int MINUS = 39;
	public const int MOD = 40;
	public const int MULT = 41;
	public const int NEGATE = 42;
	public const int NINT = 43;
	public const int NOT = 44;
	public const int NOTEQUALS = 45;
	public const int NOT_CONTAINS = 46;
	public const int NOT_IN = 47;
	public const int NOT_LIKE = 48;
	public const int NOT_NULL = 49;
	public const int NOT_REGEX = 50;
	public const int NULL = 51;
	public const int NULLCOALESCE = 52;
	public const int OPEN = 53;
	public const int OR = 54;
	public const int PARAM = 55;
	public const int PLUS = 56;
	public const int POW = 57;
	public const int REGEX = 58;
	public const int SELECT = 59;
	public const int STRING = 60;
	public const int Start_Comment = 61;
	public const int TABLE = 62;
	public const int TOP = 63;
	public const int TRUE = 64;
	public const int VERBATIM_STRING_LITERAL_CHARACTER = 65;
	public const int WHERE = 66;
	public const int WS = 67;
	public const int XINT = 68;

    private ITreeAdaptor adaptor;

    public event RecognitionErrorDelegate OnError;

    // override the ReportError function
    public override void ReportError(RecognitionException e) {
        OnError?.Invoke(e);
    }

    public AstParserRuleReturnScope<CommonTree, IToken> SelectStatement() {
        return selectStatement();
    }

    public AstParserRuleReturnScope<CommonTree, IToken> Expression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = expression();
        if (input.LA(1) != EOF) {
            ReportError(new MismatchedTokenException(EOF, input));
        }
        return retval;
    }

    public ExpressionEvaluatorParser(ITokenStream input)
        : this(input, new RecognizerSharedState()) {
    }

    public ExpressionEvaluatorParser(ITokenStream input, RecognizerSharedState state)
        : base(input, state) {
        TreeAdaptor = new CommonTreeAdaptor();
    }

    public ITreeAdaptor TreeAdaptor {
        get { return adaptor; }
        set { adaptor = value; }
    }

    public override string[] TokenNames {
        get { return tokenNames; }
    }

    public override string GrammarFileName {
        get { return "ExpressionEvaluator.g"; }
    }


    // $ANTLR start "statement"
    [GrammarRule("statement")]
    private AstParserRuleReturnScope<CommonTree, IToken> statement() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        AstParserRuleReturnScope<CommonTree, IToken> selectStatement1 = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._selectStatement_in_statement);
            selectStatement1 = selectStatement();
            PopFollow();
            adaptor.AddChild(root_0, selectStatement1.Tree);

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "statement"


    // $ANTLR start "selectStatement"
    [GrammarRule("selectStatement")]
    private AstParserRuleReturnScope<CommonTree, IToken> selectStatement() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken EOF7 = null;
        AstParserRuleReturnScope<CommonTree, IToken> topClause3 = null;
        AstParserRuleReturnScope<CommonTree, IToken> selectedPropertiesList4 = null;
        AstParserRuleReturnScope<CommonTree, IToken> intoExpression5 = null;
        AstParserRuleReturnScope<CommonTree, IToken> whereClause6 = null;

        CommonTree EOF7_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            Match(input, SELECT, Follow._SELECT_in_selectStatement);

            if (input.LA(1) == TOP) {
                PushFollow(Follow._topClause_in_selectStatement);
                topClause3 = topClause();
                PopFollow();
                adaptor.AddChild(root_0, topClause3.Tree);
            }

            PushFollow(Follow._selectedPropertiesList_in_selectStatement);
            selectedPropertiesList4 = selectedPropertiesList();
            PopFollow();
            adaptor.AddChild(root_0, selectedPropertiesList4.Tree);

            if (input.LA(1) == INTO) {
                PushFollow(Follow._intoExpression_in_selectStatement);
                intoExpression5 = intoExpression();
                PopFollow();
                adaptor.AddChild(root_0, intoExpression5.Tree);
            }

            if (input.LA(1) == WHERE) {
                PushFollow(Follow._whereClause_in_selectStatement);
                whereClause6 = whereClause();
                PopFollow();
                adaptor.AddChild(root_0, whereClause6.Tree);
            }

            EOF7 = (IToken)Match(input, EOF, Follow._EOF_in_selectStatement);
            EOF7_tree = (CommonTree)adaptor.Create(EOF7);
            adaptor.AddChild(root_0, EOF7_tree);

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "selectStatement"


    // $ANTLR start "topClause"
    [GrammarRule("topClause")]
    private AstParserRuleReturnScope<CommonTree, IToken> topClause() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken TOP8 = null;
        IToken INTEGER9 = null;

        RewriteRuleTokenStream stream_TOP = new RewriteRuleTokenStream(adaptor, "token TOP");
        RewriteRuleTokenStream stream_INTEGER = new RewriteRuleTokenStream(adaptor, "token INTEGER");

        try {
            TOP8 = (IToken)Match(input, TOP, Follow._TOP_in_topClause);
            stream_TOP.Add(TOP8);
            INTEGER9 = (IToken)Match(input, INTEGER, Follow._INTEGER_in_topClause);
            stream_INTEGER.Add(INTEGER9);

            // AST REWRITE
            retval.Tree = root_0;
            RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
            root_0 = (CommonTree)adaptor.Nil();
            {
                CommonTree root_1 = (CommonTree)adaptor.Nil();
                root_1 = (CommonTree)adaptor.BecomeRoot(stream_TOP.NextNode(), root_1);
                adaptor.AddChild(root_1, stream_INTEGER.NextNode());
                adaptor.AddChild(root_0, root_1);
            }
            retval.Tree = root_0;

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "topClause"


    // $ANTLR start "whereClause"
    [GrammarRule("whereClause")]
    private AstParserRuleReturnScope<CommonTree, IToken> whereClause() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken WHERE10 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression11 = null;

        CommonTree WHERE10_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            WHERE10 = (IToken)Match(input, WHERE, Follow._WHERE_in_whereClause);
            WHERE10_tree = (CommonTree)adaptor.Create(WHERE10);
            root_0 = (CommonTree)adaptor.BecomeRoot(WHERE10_tree, root_0);

            PushFollow(Follow._expression_in_whereClause);
            expression11 = expression();
            PopFollow();
            adaptor.AddChild(root_0, expression11.Tree);

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "whereClause"


    // $ANTLR start "selectedPropertiesList"
    [GrammarRule("selectedPropertiesList")]
    private AstParserRuleReturnScope<CommonTree, IToken> selectedPropertiesList() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken COMMA13 = null;
        List<CommonTree> list_listExpression = null;
        AstParserRuleReturnScope<CommonTree, IToken> listExpression12 = null;

        RewriteRuleTokenStream stream_COMMA = new RewriteRuleTokenStream(adaptor, "token COMMA");
        RewriteRuleSubtreeStream stream_listExpression = new RewriteRuleSubtreeStream(adaptor, "rule listExpression");
        try {
            PushFollow(Follow._listExpression_in_selectedPropertiesList1);
            listExpression12 = listExpression();
            PopFollow();
            stream_listExpression.Add(listExpression12.Tree);
            if (list_listExpression == null) list_listExpression = new List<CommonTree>();
            list_listExpression.Add(listExpression12.Tree);

            while (input.LA(1) == COMMA) {
                COMMA13 = (IToken)Match(input, COMMA, Follow._COMMA_in_selectedPropertiesList);
                stream_COMMA.Add(COMMA13);
                PushFollow(Follow._listExpression_in_selectedPropertiesList2);
                listExpression12 = listExpression();
                PopFollow();
                stream_listExpression.Add(listExpression12.Tree);
                if (list_listExpression == null) list_listExpression = new List<CommonTree>();
                list_listExpression.Add(listExpression12.Tree);
            }

            // AST REWRITE
            retval.Tree = root_0;
            RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
            RewriteRuleSubtreeStream stream_list = new RewriteRuleSubtreeStream(adaptor, "token listExpression", list_listExpression);
            root_0 = (CommonTree)adaptor.Nil();
            {
                CommonTree root_1 = (CommonTree)adaptor.Nil();
                root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EXPLIST, "EXPLIST"), root_1);

                if (!stream_list.HasNext) {
                    throw new RewriteEarlyExitException();
                }
                while (stream_list.HasNext) {
                    adaptor.AddChild(root_1, stream_list.NextTree());
                }
                stream_list.Reset();

                adaptor.AddChild(root_0, root_1);
            }
            retval.Tree = root_0;

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "selectedPropertiesList"


    // $ANTLR start "intoExpression"
    [GrammarRule("intoExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> intoExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken INTO15 = null;
        IToken set16 = null;

        CommonTree INTO15_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            INTO15 = (IToken)Match(input, INTO, Follow._INTO_in_intoExpression);
            INTO15_tree = (CommonTree)adaptor.Create(INTO15);
            root_0 = (CommonTree)adaptor.BecomeRoot(INTO15_tree, root_0);

            set16 = input.LT(1);
            if (input.LA(1) == IDENT || input.LA(1) == STRING) {
                input.Consume();
                adaptor.AddChild(root_0, (CommonTree)adaptor.Create(set16));
                state.errorRecovery = false;
            }
            else {
                throw new MismatchedSetException(null, input);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "intoExpression"


    // $ANTLR start "listExpression"
    [GrammarRule("listExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> listExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken AS18 = null;
        IToken set19 = null;
        IToken MULT20 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression17 = null;

        CommonTree AS18_tree = null;
        CommonTree MULT20_tree = null;

        try {
            int alt6 = 2;
            int LA6_0 = input.LA(1);

            if (LA6_0 == EOF || (LA6_0 >= AS && LA6_0 <= COMMA) || LA6_0 == CONTAINS || LA6_0 == DATETIME || LA6_0 == FLOAT || (LA6_0 >= HL7PATH && LA6_0 <= INTO) || LA6_0 == LIKE || LA6_0 == MINUS || LA6_0 == NOT || LA6_0 == NULL || LA6_0 == OPEN || LA6_0 == REGEX || LA6_0 == STRING || LA6_0 == TABLE || LA6_0 == WHERE || LA6_0 == T__70) {
                alt6 = 1;
            }
            else if (LA6_0 == MULT) {
                alt6 = 2;
            }
            else {
                throw new NoViableAltException("", 6, 0, input, 1);
            }

            switch (alt6) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    PushFollow(Follow._expression_in_listExpression);
                    expression17 = expression();
                    PopFollow();
                    adaptor.AddChild(root_0, expression17.Tree);

                    if (input.LA(1) == AS) {
                        AS18 = (IToken)Match(input, AS, Follow._AS_in_listExpression);
                        AS18_tree = (CommonTree)adaptor.Create(AS18);
                        root_0 = (CommonTree)adaptor.BecomeRoot(AS18_tree, root_0);

                        set19 = input.LT(1);
                        if (input.LA(1) == IDENT || input.LA(1) == STRING) {
                            input.Consume();
                            adaptor.AddChild(root_0, (CommonTree)adaptor.Create(set19));
                            state.errorRecovery = false;
                        }
                        else {
                            throw new MismatchedSetException(null, input);
                        }
                    }
                    break;
                case 2:
                    root_0 = (CommonTree)adaptor.Nil();

                    MULT20 = (IToken)Match(input, MULT, Follow._MULT_in_listExpression);
                    MULT20_tree = (CommonTree)adaptor.Create(MULT20);
                    adaptor.AddChild(root_0, MULT20_tree);
                    break;
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "listExpression"


    // $ANTLR start "expression"
    [GrammarRule("expression")]
    private AstParserRuleReturnScope<CommonTree, IToken> expression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        AstParserRuleReturnScope<CommonTree, IToken> conditional_expression21 = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._conditional_expression_in_expression);
            conditional_expression21 = conditional_expression();
            PopFollow();
            adaptor.AddChild(root_0, conditional_expression21.Tree);

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "expression"


    // $ANTLR start "conditional_expression"
    [GrammarRule("conditional_expression")]
    private AstParserRuleReturnScope<CommonTree, IToken> conditional_expression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken CONDITION24 = null;
        IToken char_literal26 = null;
        AstParserRuleReturnScope<CommonTree, IToken> null_coalescing_expression22 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression23 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression25 = null;

        CommonTree CONDITION24_tree = null;
        CommonTree char_literal26_tree = null;

        try {
            int alt8 = 2;
            int LA8_0 = input.LA(1);

            if (LA8_0 == EOF || LA8_0 == AS || (LA8_0 >= CLOSE && LA8_0 <= COMMA) || LA8_0 == INTO || LA8_0 == WHERE || LA8_0 == T__70) {
                alt8 = 1;
            }
            else if (LA8_0 == BOOLEAN || LA8_0 == CONTAINS || LA8_0 == DATETIME || LA8_0 == FLOAT || (LA8_0 >= HL7PATH && LA8_0 <= INTEGER) || LA8_0 == LIKE || LA8_0 == MINUS || LA8_0 == NOT || LA8_0 == NULL || LA8_0 == OPEN || LA8_0 == REGEX || LA8_0 == STRING || LA8_0 == TABLE) {
                alt8 = 2;
            }
            else {
                throw new NoViableAltException("", 8, 0, input, 1);
            }

            switch (alt8) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();
                    break;
                case 2:
                    root_0 = (CommonTree)adaptor.Nil();

                    PushFollow(Follow._null_coalescing_expression_in_conditional_expression);
                    null_coalescing_expression22 = null_coalescing_expression();
                    PopFollow();
                    adaptor.AddChild(root_0, null_coalescing_expression22.Tree);

                    if (input.LA(1) == CONDITION) {
                        CONDITION24 = (IToken)Match(input, CONDITION, Follow._CONDITION_in_conditional_expression);
                        CONDITION24_tree = (CommonTree)adaptor.Create(CONDITION24);
                        root_0 = (CommonTree)adaptor.BecomeRoot(CONDITION24_tree, root_0);

                        PushFollow(Follow._expression_in_conditional_expression1);
                        expression23 = expression();
                        PopFollow();
                        adaptor.AddChild(root_0, expression23.Tree);

                        char_literal26 = (IToken)Match(input, T__70, Follow._70_in_conditional_expression);
                        char_literal26_tree = (CommonTree)adaptor.Create(char_literal26);
                        adaptor.AddChild(root_0, char_literal26_tree);

                        PushFollow(Follow._expression_in_conditional_expression2);
                        expression25 = expression();
                        PopFollow();
                        adaptor.AddChild(root_0, expression25.Tree);
                    }
                    break;
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "conditional_expression"


    // $ANTLR start "null_coalescing_expression"
    [GrammarRule("null_coalescing_expression")]
    private AstParserRuleReturnScope<CommonTree, IToken> null_coalescing_expression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken NULLCOALESCE28 = null;
        AstParserRuleReturnScope<CommonTree, IToken> logicalExpression27 = null;
        AstParserRuleReturnScope<CommonTree, IToken> logicalExpression29 = null;

        CommonTree NULLCOALESCE28_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._logicalExpression_in_null_coalescing_expression1);
            logicalExpression27 = logicalExpression();
            PopFollow();
            adaptor.AddChild(root_0, logicalExpression27.Tree);

            while (input.LA(1) == NULLCOALESCE) {
                NULLCOALESCE28 = (IToken)Match(input, NULLCOALESCE, Follow._NULLCOALESCE_in_null_coalescing_expression);
                NULLCOALESCE28_tree = (CommonTree)adaptor.Create(NULLCOALESCE28);
                root_0 = (CommonTree)adaptor.BecomeRoot(NULLCOALESCE28_tree, root_0);

                PushFollow(Follow._logicalExpression_in_null_coalescing_expression2);
                logicalExpression29 = logicalExpression();
                PopFollow();
                adaptor.AddChild(root_0, logicalExpression29.Tree);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "null_coalescing_expression"


    // $ANTLR start "logicalExpression"
    [GrammarRule("logicalExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> logicalExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken OR31 = null;
        AstParserRuleReturnScope<CommonTree, IToken> booleanAndExpression30 = null;
        AstParserRuleReturnScope<CommonTree, IToken> booleanAndExpression32 = null;

        CommonTree OR31_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._booleanAndExpression_in_logicalExpression1);
            booleanAndExpression30 = booleanAndExpression();
            PopFollow();
            adaptor.AddChild(root_0, booleanAndExpression30.Tree);

            while (input.LA(1) == OR) {
                OR31 = (IToken)Match(input, OR, Follow._OR_in_logicalExpression);
                OR31_tree = (CommonTree)adaptor.Create(OR31);
                root_0 = (CommonTree)adaptor.BecomeRoot(OR31_tree, root_0);

                PushFollow(Follow._booleanAndExpression_in_logicalExpression2);
                booleanAndExpression32 = booleanAndExpression();
                PopFollow();
                adaptor.AddChild(root_0, booleanAndExpression32.Tree);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "logicalExpression"


    // $ANTLR start "booleanAndExpression"
    [GrammarRule("booleanAndExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> booleanAndExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken AND34 = null;
        AstParserRuleReturnScope<CommonTree, IToken> equalityExpression33 = null;
        AstParserRuleReturnScope<CommonTree, IToken> equalityExpression35 = null;

        CommonTree AND34_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._equalityExpression_in_booleanAndExpression1);
            equalityExpression33 = equalityExpression();
            PopFollow();
            adaptor.AddChild(root_0, equalityExpression33.Tree);

            while (input.LA(1) == AND) {
                AND34 = (IToken)Match(input, AND, Follow._AND_in_booleanAndExpression);
                AND34_tree = (CommonTree)adaptor.Create(AND34);
                root_0 = (CommonTree)adaptor.BecomeRoot(AND34_tree, root_0);

                PushFollow(Follow._equalityExpression_in_booleanAndExpression2);
                equalityExpression35 = equalityExpression();
                PopFollow();
                adaptor.AddChild(root_0, equalityExpression35.Tree);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "booleanAndExpression"


    // $ANTLR start "equalityExpression"
    [GrammarRule("equalityExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> equalityExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken set37 = null;
        IToken STRING42 = null;
        IToken STRING44 = null;
        IToken STRING46 = null;
        AstParserRuleReturnScope<CommonTree, IToken> relationalExpression36 = null;
        AstParserRuleReturnScope<CommonTree, IToken> relationalExpression38 = null;
        AstParserRuleReturnScope<CommonTree, IToken> inOperator39 = null;
        AstParserRuleReturnScope<CommonTree, IToken> compoundExpr40 = null;
        AstParserRuleReturnScope<CommonTree, IToken> likeOperator41 = null;
        AstParserRuleReturnScope<CommonTree, IToken> regExOperator43 = null;
        AstParserRuleReturnScope<CommonTree, IToken> containsOperator45 = null;
        AstParserRuleReturnScope<CommonTree, IToken> nullOperator47 = null;

        CommonTree STRING42_tree = null;
        CommonTree STRING44_tree = null;
        CommonTree STRING46_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._relationalExpression_in_equalityExpression1);
            relationalExpression36 = relationalExpression();
            PopFollow();
            adaptor.AddChild(root_0, relationalExpression36.Tree);

            int alt13 = 6;
            int LA13_0 = input.LA(1);

            if (LA13_0 == EOF || LA13_0 == AND || LA13_0 == AS || (LA13_0 >= CLOSE && LA13_0 <= COMMA) || LA13_0 == CONDITION || LA13_0 == EQUALS || LA13_0 == INTO || LA13_0 == NOTEQUALS || LA13_0 == NULLCOALESCE || LA13_0 == OR || LA13_0 == WHERE || LA13_0 == T__70) {
                alt13 = 1;
            }
            else if (LA13_0 == IN) {
                alt13 = 2;
            }
            else if (LA13_0 == LIKE) {
                alt13 = 3;
            }
            else if (LA13_0 == REGEX) {
                alt13 = 4;
            }
            else if (LA13_0 == CONTAINS) {
                alt13 = 5;
            }
            else if (LA13_0 == IS) {
                alt13 = 6;
            }
            else if (LA13_0 == NOT) {
                switch (input.LA(2)) {
                    case IN:
                        alt13 = 2;
                        break;
                    case LIKE:
                        alt13 = 3;
                        break;
                    case REGEX:
                        alt13 = 4;
                        break;
                    case CONTAINS:
                        alt13 = 5;
                        break;
                    case NULL:
                        alt13 = 6;
                        break;
                    default:
                        throw new NoViableAltException("", 13, 3, input, 2);
                }
            }
            else {
                throw new NoViableAltException("", 13, 0, input, 1);
            }

            switch (alt13) {
                case 1:
                    while (input.LA(1) == EQUALS || input.LA(1) == NOTEQUALS) {
                        set37 = input.LT(1);
                        if (input.LA(1) == EQUALS || input.LA(1) == NOTEQUALS) {
                            input.Consume();
                            root_0 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(set37), root_0);
                            state.errorRecovery = false;
                        }
                        else {
                            throw new MismatchedSetException(null, input);
                        }

                        PushFollow(Follow._relationalExpression_in_equalityExpression2);
                        relationalExpression38 = relationalExpression();
                        PopFollow();
                        adaptor.AddChild(root_0, relationalExpression38.Tree);
                    }
                    break;
                case 2:
                    PushFollow(Follow._inOperator_in_equalityExpression);
                    inOperator39 = inOperator();
                    PopFollow();
                    root_0 = (CommonTree)adaptor.BecomeRoot(inOperator39.Tree, root_0);

                    PushFollow(Follow._compoundExpr_in_equalityExpression);
                    compoundExpr40 = compoundExpr();
                    PopFollow();
                    adaptor.AddChild(root_0, compoundExpr40.Tree);
                    break;
                case 3:
                    PushFollow(Follow._likeOperator_in_equalityExpression);
                    likeOperator41 = likeOperator();
                    PopFollow();
                    root_0 = (CommonTree)adaptor.BecomeRoot(likeOperator41.Tree, root_0);

                    STRING42 = (IToken)Match(input, STRING, Follow._STRING_in_equalityExpression1);
                    STRING42_tree = (CommonTree)adaptor.Create(STRING42);
                    adaptor.AddChild(root_0, STRING42_tree);
                    break;
                case 4:
                    PushFollow(Follow._regExOperator_in_equalityExpression);
                    regExOperator43 = regExOperator();
                    PopFollow();
                    root_0 = (CommonTree)adaptor.BecomeRoot(regExOperator43.Tree, root_0);

                    STRING44 = (IToken)Match(input, STRING, Follow._STRING_in_equalityExpression2);
                    STRING44_tree = (CommonTree)adaptor.Create(STRING44);
                    adaptor.AddChild(root_0, STRING44_tree);
                    break;
                case 5:
                    PushFollow(Follow._containsOperator_in_equalityExpression);
                    containsOperator45 = containsOperator();
                    PopFollow();
                    root_0 = (CommonTree)adaptor.BecomeRoot(containsOperator45.Tree, root_0);

                    STRING46 = (IToken)Match(input, STRING, Follow._STRING_in_equalityExpression3);
                    STRING46_tree = (CommonTree)adaptor.Create(STRING46);
                    adaptor.AddChild(root_0, STRING46_tree);
                    break;
                case 6:
                    PushFollow(Follow._nullOperator_in_equalityExpression);
                    nullOperator47 = nullOperator();
                    PopFollow();
                    root_0 = (CommonTree)adaptor.BecomeRoot(nullOperator47.Tree, root_0);
                    break;
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "equalityExpression"


    // $ANTLR start "nullOperator"
    [GrammarRule("nullOperator")]
    private AstParserRuleReturnScope<CommonTree, IToken> nullOperator() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken IS72 = null;
        IToken NULL73 = null;
        IToken IS74 = null;
        IToken NOT75 = null;
        IToken NULL76 = null;
        IToken NOT77 = null;
        IToken NULL78 = null;

        RewriteRuleTokenStream stream_NOT = new RewriteRuleTokenStream(adaptor, "token NOT");
        RewriteRuleTokenStream stream_NULL = new RewriteRuleTokenStream(adaptor, "token NULL");
        RewriteRuleTokenStream stream_IS = new RewriteRuleTokenStream(adaptor, "token IS");

        try {
            int alt18 = 3;
            int LA18_0 = input.LA(1);

            if (LA18_0 == IS) {
                int LA18_1 = input.LA(2);

                if (LA18_1 == NULL) {
                    alt18 = 1;
                }
                else if (LA18_1 == NOT) {
                    alt18 = 2;
                }
                else {
                    throw new NoViableAltException("", 14, 1, input, 2);
                }
            }
            else if (LA18_0 == NOT) {
                alt18 = 3;
            }
            else {
                throw new NoViableAltException("", 14, 0, input, 1);
            }

            switch (alt18) {
                case 1: {
                    IS72 = (IToken)Match(input, IS, Follow._IS_in_nullOperator1);
                    stream_IS.Add(IS72);
                    NULL73 = (IToken)Match(input, NULL, Follow._NULL_in_nullOperator1);
                    stream_NULL.Add(NULL73);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(IS_NULL, "IS_NULL"));
                    retval.Tree = root_0;
                    break;
                }
                case 2: {
                    IS74 = (IToken)Match(input, IS, Follow._IS_in_nullOperator2);
                    stream_IS.Add(IS74);
                    NOT75 = (IToken)Match(input, NOT, Follow._NOT_in_nullOperator1);
                    stream_NOT.Add(NOT75);
                    NULL76 = (IToken)Match(input, NULL, Follow._NULL_in_nullOperator2);
                    stream_NULL.Add(NULL76);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(NOT_NULL, "NOT_NULL"));
                    retval.Tree = root_0;
                    break;
                }
                case 3: {
                    NOT77 = (IToken)Match(input, NOT, Follow._NOT_in_nullOperator2);
                    stream_NOT.Add(NOT77);
                    NULL78 = (IToken)Match(input, NULL, Follow._NULL_in_nullOperator3);
                    stream_NULL.Add(NULL78);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(NOT_NULL, "NOT_NULL"));
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "nullOperator"


    // $ANTLR start "inOperator"
    [GrammarRule("inOperator")]
    private AstParserRuleReturnScope<CommonTree, IToken> inOperator() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken IN79 = null;
        IToken NOT80 = null;
        IToken IN81 = null;

        CommonTree IN79_tree = null;
        RewriteRuleTokenStream stream_NOT = new RewriteRuleTokenStream(adaptor, "token NOT");
        RewriteRuleTokenStream stream_IN = new RewriteRuleTokenStream(adaptor, "token IN");

        try {
            int alt19 = 2;
            int LA19_0 = input.LA(1);

            if (LA19_0 == IN) {
                alt19 = 1;
            }
            else if (LA19_0 == NOT) {
                alt19 = 2;
            }
            else {
                throw new NoViableAltException("", 15, 0, input, 1);
            }

            switch (alt19) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    IN79 = (IToken)Match(input, IN, Follow._IN_in_inOperator1);
                    IN79_tree = (CommonTree)adaptor.Create(IN79);
                    adaptor.AddChild(root_0, IN79_tree);
                    break;
                case 2: {
                    NOT80 = (IToken)Match(input, NOT, Follow._NOT_in_inOperator);
                    stream_NOT.Add(NOT80);
                    IN81 = (IToken)Match(input, IN, Follow._IN_in_inOperator2);
                    stream_IN.Add(IN81);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(NOT_IN, "NOT_IN"));
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "inOperator"


    // $ANTLR start "likeOperator"
    [GrammarRule("likeOperator")]
    private AstParserRuleReturnScope<CommonTree, IToken> likeOperator() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken LIKE82 = null;
        IToken NOT83 = null;
        IToken LIKE84 = null;

        CommonTree LIKE82_tree = null;
        RewriteRuleTokenStream stream_NOT = new RewriteRuleTokenStream(adaptor, "token NOT");
        RewriteRuleTokenStream stream_LIKE = new RewriteRuleTokenStream(adaptor, "token LIKE");

        try {
            int alt20 = 2;
            int LA20_0 = input.LA(1);

            if (LA20_0 == LIKE) {
                alt20 = 1;
            }
            else if (LA20_0 == NOT) {
                alt20 = 2;
            }
            else {
                throw new NoViableAltException("", 16, 0, input, 1);
            }

            switch (alt20) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    LIKE82 = (IToken)Match(input, LIKE, Follow._LIKE_in_likeOperator1);
                    LIKE82_tree = (CommonTree)adaptor.Create(LIKE82);
                    adaptor.AddChild(root_0, LIKE82_tree);
                    break;
                case 2: {
                    NOT83 = (IToken)Match(input, NOT, Follow._NOT_in_likeOperator);
                    stream_NOT.Add(NOT83);
                    LIKE84 = (IToken)Match(input, LIKE, Follow._LIKE_in_likeOperator2);
                    stream_LIKE.Add(LIKE84);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(NOT_LIKE, "NOT_LIKE"));
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "likeOperator"


    // $ANTLR start "regExOperator"
    [GrammarRule("regExOperator")]
    private AstParserRuleReturnScope<CommonTree, IToken> regExOperator() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken REGEX85 = null;
        IToken NOT86 = null;
        IToken REGEX87 = null;

        CommonTree REGEX85_tree = null;
        RewriteRuleTokenStream stream_NOT = new RewriteRuleTokenStream(adaptor, "token NOT");
        RewriteRuleTokenStream stream_REGEX = new RewriteRuleTokenStream(adaptor, "token REGEX");

        try {
            int alt21 = 2;
            int LA21_0 = input.LA(1);

            if (LA21_0 == REGEX) {
                alt21 = 1;
            }
            else if (LA21_0 == NOT) {
                alt21 = 2;
            }
            else {
                throw new NoViableAltException("", 17, 0, input, 1);
            }

            switch (alt21) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    REGEX85 = (IToken)Match(input, REGEX, Follow._REGEX_in_regExOperator1);
                    REGEX85_tree = (CommonTree)adaptor.Create(REGEX85);
                    adaptor.AddChild(root_0, REGEX85_tree);
                    break;
                case 2: {
                    NOT86 = (IToken)Match(input, NOT, Follow._NOT_in_regExOperator);
                    stream_NOT.Add(NOT86);
                    REGEX87 = (IToken)Match(input, REGEX, Follow._REGEX_in_regExOperator2);
                    stream_REGEX.Add(REGEX87);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(NOT_REGEX, "NOT_REGEX"));
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "regExOperator"


    // $ANTLR start "containsOperator"
    [GrammarRule("containsOperator")]
    private AstParserRuleReturnScope<CommonTree, IToken> containsOperator() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken CONTAINS88 = null;
        IToken NOT89 = null;
        IToken CONTAINS90 = null;

        CommonTree CONTAINS88_tree = null;
        RewriteRuleTokenStream stream_NOT = new RewriteRuleTokenStream(adaptor, "token NOT");
        RewriteRuleTokenStream stream_CONTAINS = new RewriteRuleTokenStream(adaptor, "token CONTAINS");

        try {
            int alt23 = 2;
            int LA23_0 = input.LA(1);

            if (LA23_0 == CONTAINS) {
                alt23 = 1;
            }
            else if (LA23_0 == NOT) {
                alt23 = 2;
            }
            else {
                throw new NoViableAltException("", 18, 0, input, 1);
            }

            switch (alt23) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    CONTAINS88 = (IToken)Match(input, CONTAINS, Follow._CONTAINS_in_containsOperator1);
                    CONTAINS88_tree = (CommonTree)adaptor.Create(CONTAINS88);
                    adaptor.AddChild(root_0, CONTAINS88_tree);
                    break;
                case 2: {
                    NOT89 = (IToken)Match(input, NOT, Follow._NOT_in_containsOperator);
                    stream_NOT.Add(NOT89);
                    CONTAINS90 = (IToken)Match(input, CONTAINS, Follow._CONTAINS_in_containsOperator2);
                    stream_CONTAINS.Add(CONTAINS90);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(NOT_CONTAINS, "NOT_CONTAINS"));
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "containsOperator"


    // $ANTLR start "compoundExpr"
    [GrammarRule("compoundExpr")]
    private AstParserRuleReturnScope<CommonTree, IToken> compoundExpr() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        AstParserRuleReturnScope<CommonTree, IToken> value92 = null;
        AstParserRuleReturnScope<CommonTree, IToken> value94 = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            Match(input, OPEN, Follow._OPEN_in_compoundExpr);

            PushFollow(Follow._value_in_compoundExpr1);
            value92 = value();
            PopFollow();
            adaptor.AddChild(root_0, value92.Tree);

            while (input.LA(1) == COMMA) {
                Match(input, COMMA, Follow._COMMA_in_compoundExpr);

                PushFollow(Follow._value_in_compoundExpr2);
                value94 = value();
                PopFollow();
                adaptor.AddChild(root_0, value94.Tree);
            }

            Match(input, CLOSE, Follow._CLOSE_in_compoundExpr);

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "compoundExpr"


    // $ANTLR start "relationalExpression"
    [GrammarRule("relationalExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> relationalExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken set97 = null;
        AstParserRuleReturnScope<CommonTree, IToken> additiveExpression96 = null;
        AstParserRuleReturnScope<CommonTree, IToken> additiveExpression98 = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._additiveExpression_in_relationalExpression1);
            additiveExpression96 = additiveExpression();
            PopFollow();
            adaptor.AddChild(root_0, additiveExpression96.Tree);

            while (true) {
                int LA26_0 = input.LA(1);
                if (!((LA26_0 >= GT && LA26_0 <= GTEQ) || (LA26_0 >= LT && LA26_0 <= LTEQ))) {
                    break;
                }

                set97 = input.LT(1);
                if ((input.LA(1) >= GT && input.LA(1) <= GTEQ) || (input.LA(1) >= LT && input.LA(1) <= LTEQ)) {
                    input.Consume();
                    root_0 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(set97), root_0);
                    state.errorRecovery = false;
                }
                else {
                    throw new MismatchedSetException(null, input);
                }

                PushFollow(Follow._additiveExpression_in_relationalExpression2);
                additiveExpression98 = additiveExpression();
                PopFollow();
                adaptor.AddChild(root_0, additiveExpression98.Tree);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "relationalExpression"


    // $ANTLR start "additiveExpression"
    [GrammarRule("additiveExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> additiveExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken set100 = null;
        AstParserRuleReturnScope<CommonTree, IToken> multiplicativeExpression99 = null;
        AstParserRuleReturnScope<CommonTree, IToken> multiplicativeExpression101 = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._multiplicativeExpression_in_additiveExpression1);
            multiplicativeExpression99 = multiplicativeExpression();
            PopFollow();
            adaptor.AddChild(root_0, multiplicativeExpression99.Tree);

            while (input.LA(1) == MINUS || input.LA(1) == PLUS) {
                set100 = input.LT(1);
                if (input.LA(1) == MINUS || input.LA(1) == PLUS) {
                    input.Consume();
                    root_0 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(set100), root_0);
                    state.errorRecovery = false;
                }
                else {
                    throw new MismatchedSetException(null, input);
                }

                PushFollow(Follow._multiplicativeExpression_in_additiveExpression2);
                multiplicativeExpression101 = multiplicativeExpression();
                PopFollow();
                adaptor.AddChild(root_0, multiplicativeExpression101.Tree);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "additiveExpression"


    // $ANTLR start "multiplicativeExpression"
    [GrammarRule("multiplicativeExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> multiplicativeExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken set103 = null;
        AstParserRuleReturnScope<CommonTree, IToken> powerExpression102 = null;
        AstParserRuleReturnScope<CommonTree, IToken> powerExpression104 = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._powerExpression_in_multiplicativeExpression1);
            powerExpression102 = powerExpression();
            PopFollow();
            adaptor.AddChild(root_0, powerExpression102.Tree);

            while (true) {
                int LA28_0 = input.LA(1);
                if (!(LA28_0 == DIV || (LA28_0 >= MOD && LA28_0 <= MULT))) {
                    break;
                }

                set103 = input.LT(1);
                if (input.LA(1) == DIV || (input.LA(1) >= MOD && input.LA(1) <= MULT)) {
                    input.Consume();
                    root_0 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(set103), root_0);
                    state.errorRecovery = false;
                }
                else {
                    throw new MismatchedSetException(null, input);
                }

                PushFollow(Follow._powerExpression_in_multiplicativeExpression2);
                powerExpression104 = powerExpression();
                PopFollow();
                adaptor.AddChild(root_0, powerExpression104.Tree);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "multiplicativeExpression"


    // $ANTLR start "powerExpression"
    [GrammarRule("powerExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> powerExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken POW106 = null;
        AstParserRuleReturnScope<CommonTree, IToken> unaryExpression105 = null;
        AstParserRuleReturnScope<CommonTree, IToken> unaryExpression107 = null;

        CommonTree POW106_tree = null;

        try {
            root_0 = (CommonTree)adaptor.Nil();

            PushFollow(Follow._unaryExpression_in_powerExpression1);
            unaryExpression105 = unaryExpression();
            PopFollow();
            adaptor.AddChild(root_0, unaryExpression105.Tree);

            while (input.LA(1) == POW) {
                POW106 = (IToken)Match(input, POW, Follow._POW_in_powerExpression);
                POW106_tree = (CommonTree)adaptor.Create(POW106);
                root_0 = (CommonTree)adaptor.BecomeRoot(POW106_tree, root_0);

                PushFollow(Follow._unaryExpression_in_powerExpression2);
                unaryExpression107 = unaryExpression();
                PopFollow();
                adaptor.AddChild(root_0, unaryExpression107.Tree);
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "powerExpression"


    // $ANTLR start "unaryExpression"
    [GrammarRule("unaryExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> unaryExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken NOT109 = null;
        IToken MINUS112 = null;
        AstParserRuleReturnScope<CommonTree, IToken> primaryExpression108 = null;
        AstParserRuleReturnScope<CommonTree, IToken> primaryExpression110 = null;
        AstParserRuleReturnScope<CommonTree, IToken> primaryExpression113 = null;

        CommonTree NOT109_tree = null;
        RewriteRuleTokenStream stream_MINUS = new RewriteRuleTokenStream(adaptor, "token MINUS");
        RewriteRuleSubtreeStream stream_primaryExpression = new RewriteRuleSubtreeStream(adaptor, "rule primaryExpression");
        try {
            int alt30 = 3;
            switch (input.LA(1)) {
                case BOOLEAN:
                case CONTAINS:
                case DATETIME:
                case FLOAT:
                case HL7PATH:
                case IDENT:
                case IN:
                case INTEGER:
                case LIKE:
                case NULL:
                case OPEN:
                case REGEX:
                case STRING:
                case TABLE:
                    alt30 = 1;
                    break;
                case NOT:
                    alt30 = 2;
                    break;
                case MINUS:
                    alt30 = 3;
                    break;
                default:
                    throw new NoViableAltException("", 24, 0, input, 1);
            }

            switch (alt30) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    PushFollow(Follow._primaryExpression_in_unaryExpression1);
                    primaryExpression108 = primaryExpression();
                    PopFollow();
                    adaptor.AddChild(root_0, primaryExpression108.Tree);
                    break;
                case 2:
                    root_0 = (CommonTree)adaptor.Nil();

                    NOT109 = (IToken)Match(input, NOT, Follow._NOT_in_unaryExpression);
                    NOT109_tree = (CommonTree)adaptor.Create(NOT109);
                    root_0 = (CommonTree)adaptor.BecomeRoot(NOT109_tree, root_0);

                    PushFollow(Follow._primaryExpression_in_unaryExpression2);
                    primaryExpression110 = primaryExpression();
                    PopFollow();
                    adaptor.AddChild(root_0, primaryExpression110.Tree);
                    break;
                case 3: {
                    MINUS112 = (IToken)Match(input, MINUS, Follow._MINUS_in_unaryExpression);
                    stream_MINUS.Add(MINUS112);

                    PushFollow(Follow._primaryExpression_in_unaryExpression3);
                    primaryExpression113 = primaryExpression();
                    PopFollow();
                    stream_primaryExpression.Add(primaryExpression113.Tree);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(NEGATE, "NEGATE"), root_1);
                        adaptor.AddChild(root_1, stream_primaryExpression.NextTree());
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "unaryExpression"


    // $ANTLR start "primaryExpression"
    [GrammarRule("primaryExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> primaryExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        AstParserRuleReturnScope<CommonTree, IToken> logicalExpression115 = null;
        AstParserRuleReturnScope<CommonTree, IToken> value117 = null;

        try {
            int alt31 = 2;
            int LA31_0 = input.LA(1);

            if (LA31_0 == OPEN) {
                alt31 = 1;
            }
            else if (LA31_0 == BOOLEAN || LA31_0 == CONTAINS || LA31_0 == DATETIME || LA31_0 == FLOAT || (LA31_0 >= HL7PATH && LA31_0 <= INTEGER) || LA31_0 == LIKE || LA31_0 == NULL || LA31_0 == REGEX || LA31_0 == STRING || LA31_0 == TABLE) {
                alt31 = 2;
            }
            else {
                throw new NoViableAltException("", 25, 0, input, 1);
            }

            switch (alt31) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    Match(input, OPEN, Follow._OPEN_in_primaryExpression);

                    PushFollow(Follow._logicalExpression_in_primaryExpression);
                    logicalExpression115 = logicalExpression();
                    PopFollow();
                    adaptor.AddChild(root_0, logicalExpression115.Tree);

                    Match(input, CLOSE, Follow._CLOSE_in_primaryExpression);
                    break;
                case 2:
                    root_0 = (CommonTree)adaptor.Nil();

                    PushFollow(Follow._value_in_primaryExpression);
                    value117 = value();
                    PopFollow();
                    adaptor.AddChild(root_0, value117.Tree);
                    break;
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "primaryExpression"


    // $ANTLR start "value"
    [GrammarRule("value")]
    private AstParserRuleReturnScope<CommonTree, IToken> value() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken HL7PATH118 = null;
        IToken INTEGER119 = null;
        IToken FLOAT120 = null;
        IToken DATETIME121 = null;
        IToken BOOLEAN122 = null;
        IToken STRING123 = null;
        IToken NULL124 = null;
        AstParserRuleReturnScope<CommonTree, IToken> function125 = null;

        CommonTree HL7PATH118_tree = null;
        CommonTree INTEGER119_tree = null;
        CommonTree FLOAT120_tree = null;
        CommonTree DATETIME121_tree = null;
        CommonTree BOOLEAN122_tree = null;
        CommonTree STRING123_tree = null;
        CommonTree NULL124_tree = null;

        try {
            int alt32 = 8;
            switch (input.LA(1)) {
                case HL7PATH:
                    alt32 = 1;
                    break;
                case INTEGER:
                    alt32 = 2;
                    break;
                case FLOAT:
                    alt32 = 3;
                    break;
                case DATETIME:
                    alt32 = 4;
                    break;
                case BOOLEAN:
                    alt32 = 5;
                    break;
                case STRING:
                    alt32 = 6;
                    break;
                case NULL:
                    alt32 = 7;
                    break;
                case CONTAINS:
                case IDENT:
                case IN:
                case LIKE:
                case REGEX:
                case TABLE:
                    alt32 = 8;
                    break;
                default:
                    throw new NoViableAltException("", 26, 0, input, 1);
            }

            switch (alt32) {
                case 1:
                    root_0 = (CommonTree)adaptor.Nil();

                    HL7PATH118 = (IToken)Match(input, HL7PATH, Follow._HL7PATH_in_value);
                    HL7PATH118_tree = (CommonTree)adaptor.Create(HL7PATH118);
                    adaptor.AddChild(root_0, HL7PATH118_tree);
                    break;
                case 2:
                    root_0 = (CommonTree)adaptor.Nil();

                    INTEGER119 = (IToken)Match(input, INTEGER, Follow._INTEGER_in_value);
                    INTEGER119_tree = (CommonTree)adaptor.Create(INTEGER119);
                    adaptor.AddChild(root_0, INTEGER119_tree);
                    break;
                case 3:
                    root_0 = (CommonTree)adaptor.Nil();

                    FLOAT120 = (IToken)Match(input, FLOAT, Follow._FLOAT_in_value);
                    FLOAT120_tree = (CommonTree)adaptor.Create(FLOAT120);
                    adaptor.AddChild(root_0, FLOAT120_tree);
                    break;
                case 4:
                    root_0 = (CommonTree)adaptor.Nil();

                    DATETIME121 = (IToken)Match(input, DATETIME, Follow._DATETIME_in_value);
                    DATETIME121_tree = (CommonTree)adaptor.Create(DATETIME121);
                    adaptor.AddChild(root_0, DATETIME121_tree);
                    break;
                case 5:
                    root_0 = (CommonTree)adaptor.Nil();

                    BOOLEAN122 = (IToken)Match(input, BOOLEAN, Follow._BOOLEAN_in_value);
                    BOOLEAN122_tree = (CommonTree)adaptor.Create(BOOLEAN122);
                    adaptor.AddChild(root_0, BOOLEAN122_tree);
                    break;
                case 6:
                    root_0 = (CommonTree)adaptor.Nil();

                    STRING123 = (IToken)Match(input, STRING, Follow._STRING_in_value);
                    STRING123_tree = (CommonTree)adaptor.Create(STRING123);
                    adaptor.AddChild(root_0, STRING123_tree);
                    break;
                case 7:
                    root_0 = (CommonTree)adaptor.Nil();

                    NULL124 = (IToken)Match(input, NULL, Follow._NULL_in_value);
                    NULL124_tree = (CommonTree)adaptor.Create(NULL124);
                    adaptor.AddChild(root_0, NULL124_tree);
                    break;
                case 8:
                    root_0 = (CommonTree)adaptor.Nil();

                    PushFollow(Follow._function_in_value);
                    function125 = function();
                    PopFollow();
                    adaptor.AddChild(root_0, function125.Tree);
                    break;
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "value"


    // $ANTLR start "function"
    [GrammarRule("function")]
    private AstParserRuleReturnScope<CommonTree, IToken> function() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken TABLE126 = null;
        IToken OPEN127 = null;
        IToken COMMA129 = null;
        IToken COMMA131 = null;
        IToken CLOSE133 = null;
        IToken REGEX134 = null;
        IToken OPEN135 = null;
        IToken COMMA137 = null;
        IToken STRING138 = null;
        IToken CLOSE139 = null;
        IToken LIKE140 = null;
        IToken OPEN141 = null;
        IToken COMMA143 = null;
        IToken STRING144 = null;
        IToken CLOSE145 = null;
        IToken CONTAINS146 = null;
        IToken OPEN147 = null;
        IToken COMMA149 = null;
        IToken STRING150 = null;
        IToken CLOSE151 = null;
        IToken IN152 = null;
        IToken OPEN153 = null;
        IToken COMMA155 = null;
        IToken STRING156 = null;
        IToken CLOSE157 = null;
        IToken IDENT158 = null;
        IToken OPEN159 = null;
        IToken COMMA161 = null;
        IToken CLOSE163 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression128 = null;
        AstParserRuleReturnScope<CommonTree, IToken> tableExpression130 = null;
        AstParserRuleReturnScope<CommonTree, IToken> tableExpression132 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression136 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression142 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression148 = null;
        AstParserRuleReturnScope<CommonTree, IToken> expression154 = null;
        AstParserRuleReturnScope<CommonTree, IToken> logicalExpression160 = null;
        AstParserRuleReturnScope<CommonTree, IToken> logicalExpression162 = null;

        RewriteRuleTokenStream stream_TABLE = new RewriteRuleTokenStream(adaptor, "token TABLE");
        RewriteRuleTokenStream stream_COMMA = new RewriteRuleTokenStream(adaptor, "token COMMA");
        RewriteRuleTokenStream stream_REGEX = new RewriteRuleTokenStream(adaptor, "token REGEX");
        RewriteRuleTokenStream stream_LIKE = new RewriteRuleTokenStream(adaptor, "token LIKE");
        RewriteRuleTokenStream stream_IDENT = new RewriteRuleTokenStream(adaptor, "token IDENT");
        RewriteRuleTokenStream stream_IN = new RewriteRuleTokenStream(adaptor, "token IN");
        RewriteRuleTokenStream stream_STRING = new RewriteRuleTokenStream(adaptor, "token STRING");
        RewriteRuleTokenStream stream_CLOSE = new RewriteRuleTokenStream(adaptor, "token CLOSE");
        RewriteRuleTokenStream stream_CONTAINS = new RewriteRuleTokenStream(adaptor, "token CONTAINS");
        RewriteRuleTokenStream stream_OPEN = new RewriteRuleTokenStream(adaptor, "token OPEN");
        RewriteRuleSubtreeStream stream_tableExpression = new RewriteRuleSubtreeStream(adaptor, "rule tableExpression");
        RewriteRuleSubtreeStream stream_expression = new RewriteRuleSubtreeStream(adaptor, "rule expression");
        RewriteRuleSubtreeStream stream_logicalExpression = new RewriteRuleSubtreeStream(adaptor, "rule logicalExpression");
        try {
            int alt39 = 6;
            switch (input.LA(1)) {
                case TABLE:
                    alt39 = 1;
                    break;
                case REGEX:
                    alt39 = 2;
                    break;
                case LIKE:
                    alt39 = 3;
                    break;
                case CONTAINS:
                    alt39 = 4;
                    break;
                case IN:
                    alt39 = 5;
                    break;
                case IDENT:
                    alt39 = 6;
                    break;
                default:
                    throw new NoViableAltException("", 31, 0, input, 1);
            }

            switch (alt39) {
                case 1: {
                    TABLE126 = (IToken)Match(input, TABLE, Follow._TABLE_in_function);
                    stream_TABLE.Add(TABLE126);
                    OPEN127 = (IToken)Match(input, OPEN, Follow._OPEN_in_function1);
                    stream_OPEN.Add(OPEN127);

                    PushFollow(Follow._expression_in_function1);
                    expression128 = expression();
                    PopFollow();
                    stream_expression.Add(expression128.Tree);

                    COMMA129 = (IToken)Match(input, COMMA, Follow._COMMA_in_function1);
                    stream_COMMA.Add(COMMA129);

                    PushFollow(Follow._tableExpression_in_function1);
                    tableExpression130 = tableExpression();
                    PopFollow();
                    stream_tableExpression.Add(tableExpression130.Tree);

                    while (input.LA(1) == COMMA) {
                        COMMA131 = (IToken)Match(input, COMMA, Follow._COMMA_in_function2);
                        stream_COMMA.Add(COMMA131);

                        PushFollow(Follow._tableExpression_in_function2);
                        tableExpression132 = tableExpression();
                        PopFollow();
                        stream_tableExpression.Add(tableExpression132.Tree);
                    }

                    CLOSE133 = (IToken)Match(input, CLOSE, Follow._CLOSE_in_function1);
                    stream_CLOSE.Add(CLOSE133);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_TABLE.NextNode(), root_1);
                        adaptor.AddChild(root_1, stream_expression.NextTree());
                        while (stream_tableExpression.HasNext) {
                            adaptor.AddChild(root_1, stream_tableExpression.NextTree());
                        }
                        stream_tableExpression.Reset();
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
                case 2: {
                    REGEX134 = (IToken)Match(input, REGEX, Follow._REGEX_in_function);
                    stream_REGEX.Add(REGEX134);
                    OPEN135 = (IToken)Match(input, OPEN, Follow._OPEN_in_function2);
                    stream_OPEN.Add(OPEN135);

                    PushFollow(Follow._expression_in_function2);
                    expression136 = expression();
                    PopFollow();
                    stream_expression.Add(expression136.Tree);

                    COMMA137 = (IToken)Match(input, COMMA, Follow._COMMA_in_function3);
                    stream_COMMA.Add(COMMA137);
                    STRING138 = (IToken)Match(input, STRING, Follow._STRING_in_function1);
                    stream_STRING.Add(STRING138);
                    CLOSE139 = (IToken)Match(input, CLOSE, Follow._CLOSE_in_function2);
                    stream_CLOSE.Add(CLOSE139);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_REGEX.NextNode(), root_1);
                        adaptor.AddChild(root_1, stream_expression.NextTree());
                        adaptor.AddChild(root_1, stream_STRING.NextNode());
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
                case 3: {
                    LIKE140 = (IToken)Match(input, LIKE, Follow._LIKE_in_function);
                    stream_LIKE.Add(LIKE140);
                    OPEN141 = (IToken)Match(input, OPEN, Follow._OPEN_in_function3);
                    stream_OPEN.Add(OPEN141);

                    PushFollow(Follow._expression_in_function3);
                    expression142 = expression();
                    PopFollow();
                    stream_expression.Add(expression142.Tree);

                    COMMA143 = (IToken)Match(input, COMMA, Follow._COMMA_in_function4);
                    stream_COMMA.Add(COMMA143);
                    STRING144 = (IToken)Match(input, STRING, Follow._STRING_in_function2);
                    stream_STRING.Add(STRING144);
                    CLOSE145 = (IToken)Match(input, CLOSE, Follow._CLOSE_in_function3);
                    stream_CLOSE.Add(CLOSE145);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_LIKE.NextNode(), root_1);
                        adaptor.AddChild(root_1, stream_expression.NextTree());
                        adaptor.AddChild(root_1, stream_STRING.NextNode());
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
                case 4: {
                    CONTAINS146 = (IToken)Match(input, CONTAINS, Follow._CONTAINS_in_function);
                    stream_CONTAINS.Add(CONTAINS146);
                    OPEN147 = (IToken)Match(input, OPEN, Follow._OPEN_in_function4);
                    stream_OPEN.Add(OPEN147);

                    PushFollow(Follow._expression_in_function4);
                    expression148 = expression();
                    PopFollow();
                    stream_expression.Add(expression148.Tree);

                    COMMA149 = (IToken)Match(input, COMMA, Follow._COMMA_in_function5);
                    stream_COMMA.Add(COMMA149);
                    STRING150 = (IToken)Match(input, STRING, Follow._STRING_in_function3);
                    stream_STRING.Add(STRING150);
                    CLOSE151 = (IToken)Match(input, CLOSE, Follow._CLOSE_in_function4);
                    stream_CLOSE.Add(CLOSE151);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_CONTAINS.NextNode(), root_1);
                        adaptor.AddChild(root_1, stream_expression.NextTree());
                        adaptor.AddChild(root_1, stream_STRING.NextNode());
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
                case 5: {
                    IN152 = (IToken)Match(input, IN, Follow._IN_in_function);
                    stream_IN.Add(IN152);
                    OPEN153 = (IToken)Match(input, OPEN, Follow._OPEN_in_function5);
                    stream_OPEN.Add(OPEN153);

                    PushFollow(Follow._expression_in_function5);
                    expression154 = expression();
                    PopFollow();
                    stream_expression.Add(expression154.Tree);

                    while (input.LA(1) == COMMA) {
                        COMMA155 = (IToken)Match(input, COMMA, Follow._COMMA_in_function6);
                        stream_COMMA.Add(COMMA155);
                        STRING156 = (IToken)Match(input, STRING, Follow._STRING_in_function4);
                        stream_STRING.Add(STRING156);
                    }

                    CLOSE157 = (IToken)Match(input, CLOSE, Follow._CLOSE_in_function5);
                    stream_CLOSE.Add(CLOSE157);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_IN.NextNode(), root_1);
                        adaptor.AddChild(root_1, stream_expression.NextTree());
                        while (stream_STRING.HasNext) {
                            adaptor.AddChild(root_1, stream_STRING.NextNode());
                        }
                        stream_STRING.Reset();
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
                case 6: {
                    IDENT158 = (IToken)Match(input, IDENT, Follow._IDENT_in_function);
                    stream_IDENT.Add(IDENT158);
                    OPEN159 = (IToken)Match(input, OPEN, Follow._OPEN_in_function6);
                    stream_OPEN.Add(OPEN159);

                    int LA35_0 = input.LA(1);
                    if (LA35_0 == BOOLEAN || LA35_0 == CONTAINS || LA35_0 == DATETIME || LA35_0 == FLOAT || (LA35_0 >= HL7PATH && LA35_0 <= INTEGER) || LA35_0 == LIKE || LA35_0 == MINUS || LA35_0 == NOT || LA35_0 == NULL || LA35_0 == OPEN || LA35_0 == REGEX || LA35_0 == STRING || LA35_0 == TABLE) {
                        PushFollow(Follow._logicalExpression_in_function1);
                        logicalExpression160 = logicalExpression();
                        PopFollow();
                        stream_logicalExpression.Add(logicalExpression160.Tree);

                        while (input.LA(1) == COMMA) {
                            COMMA161 = (IToken)Match(input, COMMA, Follow._COMMA_in_function7);
                            stream_COMMA.Add(COMMA161);

                            PushFollow(Follow._logicalExpression_in_function2);
                            logicalExpression162 = logicalExpression();
                            PopFollow();
                            stream_logicalExpression.Add(logicalExpression162.Tree);
                        }
                    }

                    CLOSE163 = (IToken)Match(input, CLOSE, Follow._CLOSE_in_function6);
                    stream_CLOSE.Add(CLOSE163);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_IDENT.NextNode(), root_1);
                        while (stream_logicalExpression.HasNext) {
                            adaptor.AddChild(root_1, stream_logicalExpression.NextTree());
                        }
                        stream_logicalExpression.Reset();
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "function"


    // $ANTLR start "tableExpression"
    [GrammarRule("tableExpression")]
    private AstParserRuleReturnScope<CommonTree, IToken> tableExpression() {
        AstParserRuleReturnScope<CommonTree, IToken> retval = new AstParserRuleReturnScope<CommonTree, IToken>();
        retval.Start = input.LT(1);

        CommonTree root_0 = null;

        IToken STRING162 = null;
        IToken char_literal163 = null;
        IToken STRING164 = null;
        IToken CONDITION165 = null;
        IToken char_literal166 = null;
        IToken STRING167 = null;

        RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream(adaptor, "token 69");
        RewriteRuleTokenStream stream_STRING = new RewriteRuleTokenStream(adaptor, "token STRING");
        RewriteRuleTokenStream stream_CONDITION = new RewriteRuleTokenStream(adaptor, "token CONDITION");

        try {
            int alt36 = 2;
            int LA36_0 = input.LA(1);

            if (LA36_0 == STRING) {
                alt36 = 1;
            }
            else if (LA36_0 == CONDITION) {
                alt36 = 2;
            }
            else {
                throw new NoViableAltException("", 32, 0, input, 1);
            }

            switch (alt36) {
                case 1: {
                    STRING162 = (IToken)Match(input, STRING, Follow._STRING_in_tableExpression1);
                    stream_STRING.Add(STRING162);
                    char_literal163 = (IToken)Match(input, T__69, Follow._69_in_tableExpression1);
                    stream_69.Add(char_literal163);
                    STRING164 = (IToken)Match(input, STRING, Follow._STRING_in_tableExpression2);
                    stream_STRING.Add(STRING164);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleTokenStream stream_first = new RewriteRuleTokenStream(adaptor, "token first", STRING162);
                    RewriteRuleTokenStream stream_second = new RewriteRuleTokenStream(adaptor, "token second", STRING164);
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_69.NextNode(), root_1);
                        adaptor.AddChild(root_1, stream_first.NextNode());
                        adaptor.AddChild(root_1, stream_second.NextNode());
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
                case 2: {
                    CONDITION165 = (IToken)Match(input, CONDITION, Follow._CONDITION_in_tableExpression);
                    stream_CONDITION.Add(CONDITION165);
                    char_literal166 = (IToken)Match(input, T__69, Follow._69_in_tableExpression2);
                    stream_69.Add(char_literal166);
                    STRING167 = (IToken)Match(input, STRING, Follow._STRING_in_tableExpression3);
                    stream_STRING.Add(STRING167);

                    // AST REWRITE
                    retval.Tree = root_0;
                    RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule return_value", retval != null ? retval.Tree : null);
                    root_0 = (CommonTree)adaptor.Nil();
                    {
                        CommonTree root_1 = (CommonTree)adaptor.Nil();
                        root_1 = (CommonTree)adaptor.BecomeRoot(stream_69.NextNode(), root_1);
                        adaptor.AddChild(root_1, stream_CONDITION.NextNode());
                        adaptor.AddChild(root_1, stream_STRING.NextNode());
                        adaptor.AddChild(root_0, root_1);
                    }
                    retval.Tree = root_0;
                    break;
                }
            }

            retval.Stop = input.LT(-1);
            retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            adaptor.SetTokenBoundaries(retval.Tree, retval.Start, retval.Stop);
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
            retval.Tree = (CommonTree)adaptor.ErrorNode(input, retval.Start, input.LT(-1), re);
        }
        return retval;
    }
    // $ANTLR end "tableExpression"

    private static class Follow {
        public static readonly BitSet _selectStatement_in_statement = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _SELECT_in_selectStatement = new BitSet(new ulong[] { 15287489285675044992ul });
        public static readonly BitSet _topClause_in_selectStatement = new BitSet(new ulong[] { 6064117248820269184ul });
        public static readonly BitSet _selectedPropertiesList_in_selectStatement = new BitSet(new ulong[] { 1073741824ul, 4ul });
        public static readonly BitSet _intoExpression_in_selectStatement = new BitSet(new ulong[] { 0ul, 4ul });
        public static readonly BitSet _whereClause_in_selectStatement = new BitSet(new ulong[] { 0ul });
        public static readonly BitSet _EOF_in_selectStatement = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _TOP_in_topClause = new BitSet(new ulong[] { 536870912ul });
        public static readonly BitSet _INTEGER_in_topClause = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _WHERE_in_whereClause = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_whereClause = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _listExpression_in_selectedPropertiesList1 = new BitSet(new ulong[] { 514ul });
        public static readonly BitSet _COMMA_in_selectedPropertiesList = new BitSet(new ulong[] { 6064117248820269184ul });
        public static readonly BitSet _listExpression_in_selectedPropertiesList2 = new BitSet(new ulong[] { 514ul });
        public static readonly BitSet _INTO_in_intoExpression = new BitSet(new ulong[] { 1152921504741064704ul });
        public static readonly BitSet _set_in_intoExpression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _expression_in_listExpression = new BitSet(new ulong[] { 66ul });
        public static readonly BitSet _AS_in_listExpression = new BitSet(new ulong[] { 1152921504741064704ul });
        public static readonly BitSet _set_in_listExpression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _MULT_in_listExpression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _conditional_expression_in_expression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _null_coalescing_expression_in_conditional_expression = new BitSet(new ulong[] { 2050ul });
        public static readonly BitSet _CONDITION_in_conditional_expression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_conditional_expression1 = new BitSet(new ulong[] { 0ul, 64ul });
        public static readonly BitSet _70_in_conditional_expression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_conditional_expression2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _logicalExpression_in_null_coalescing_expression1 = new BitSet(new ulong[] { 4503599627370498ul });
        public static readonly BitSet _NULLCOALESCE_in_null_coalescing_expression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _logicalExpression_in_null_coalescing_expression2 = new BitSet(new ulong[] { 4503599627370498ul });
        public static readonly BitSet _booleanAndExpression_in_logicalExpression1 = new BitSet(new ulong[] { 18014398509481986ul });
        public static readonly BitSet _OR_in_logicalExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _booleanAndExpression_in_logicalExpression2 = new BitSet(new ulong[] { 18014398509481986ul });
        public static readonly BitSet _equalityExpression_in_booleanAndExpression1 = new BitSet(new ulong[] { 18ul });
        public static readonly BitSet _AND_in_booleanAndExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _equalityExpression_in_booleanAndExpression2 = new BitSet(new ulong[] { 18ul });
        public static readonly BitSet _relationalExpression_in_equalityExpression1 = new BitSet(new ulong[] { 288283163715768322ul });
        public static readonly BitSet _set_in_equalityExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _relationalExpression_in_equalityExpression2 = new BitSet(new ulong[] { 35184372154370ul });
        public static readonly BitSet _inOperator_in_equalityExpression = new BitSet(new ulong[] { 9007199254740992ul });
        public static readonly BitSet _compoundExpr_in_equalityExpression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _likeOperator_in_equalityExpression = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_equalityExpression1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _regExOperator_in_equalityExpression = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_equalityExpression2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _containsOperator_in_equalityExpression = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_equalityExpression3 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _nullOperator_in_equalityExpression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _IS_in_nullOperator1 = new BitSet(new ulong[] { 2251799813685248ul });
        public static readonly BitSet _NULL_in_nullOperator1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _IS_in_nullOperator2 = new BitSet(new ulong[] { 17592186044416ul });
        public static readonly BitSet _NOT_in_nullOperator1 = new BitSet(new ulong[] { 2251799813685248ul });
        public static readonly BitSet _NULL_in_nullOperator2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _NOT_in_nullOperator2 = new BitSet(new ulong[] { 2251799813685248ul });
        public static readonly BitSet _NULL_in_nullOperator3 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _IN_in_inOperator1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _NOT_in_inOperator = new BitSet(new ulong[] { 268435456ul });
        public static readonly BitSet _IN_in_inOperator2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _LIKE_in_likeOperator1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _NOT_in_likeOperator = new BitSet(new ulong[] { 8589934592ul });
        public static readonly BitSet _LIKE_in_likeOperator2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _REGEX_in_regExOperator1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _NOT_in_regExOperator = new BitSet(new ulong[] { 288230376151711744ul });
        public static readonly BitSet _REGEX_in_regExOperator2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _CONTAINS_in_containsOperator1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _NOT_in_containsOperator = new BitSet(new ulong[] { 4096ul });
        public static readonly BitSet _CONTAINS_in_containsOperator2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _OPEN_in_compoundExpr = new BitSet(new ulong[] { 6055089708600414336ul });
        public static readonly BitSet _value_in_compoundExpr1 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _COMMA_in_compoundExpr = new BitSet(new ulong[] { 6055089708600414336ul });
        public static readonly BitSet _value_in_compoundExpr2 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _CLOSE_in_compoundExpr = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _additiveExpression_in_relationalExpression1 = new BitSet(new ulong[] { 103104380930ul });
        public static readonly BitSet _set_in_relationalExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _additiveExpression_in_relationalExpression2 = new BitSet(new ulong[] { 103104380930ul });
        public static readonly BitSet _multiplicativeExpression_in_additiveExpression1 = new BitSet(new ulong[] { 72058143793741826ul });
        public static readonly BitSet _set_in_additiveExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _multiplicativeExpression_in_additiveExpression2 = new BitSet(new ulong[] { 72058143793741826ul });
        public static readonly BitSet _powerExpression_in_multiplicativeExpression1 = new BitSet(new ulong[] { 3298534916098ul });
        public static readonly BitSet _set_in_multiplicativeExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _powerExpression_in_multiplicativeExpression2 = new BitSet(new ulong[] { 3298534916098ul });
        public static readonly BitSet _unaryExpression_in_powerExpression1 = new BitSet(new ulong[] { 144115188075855874ul });
        public static readonly BitSet _POW_in_powerExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _unaryExpression_in_powerExpression2 = new BitSet(new ulong[] { 144115188075855874ul });
        public static readonly BitSet _primaryExpression_in_unaryExpression1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _NOT_in_unaryExpression = new BitSet(new ulong[] { 6064096907855155328ul });
        public static readonly BitSet _primaryExpression_in_unaryExpression2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _MINUS_in_unaryExpression = new BitSet(new ulong[] { 6064096907855155328ul });
        public static readonly BitSet _primaryExpression_in_unaryExpression3 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _OPEN_in_primaryExpression = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _logicalExpression_in_primaryExpression = new BitSet(new ulong[] { 256ul });
        public static readonly BitSet _CLOSE_in_primaryExpression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _value_in_primaryExpression = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _HL7PATH_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _INTEGER_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _FLOAT_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _DATETIME_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _BOOLEAN_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _STRING_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _NULL_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _function_in_value = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _TABLE_in_function = new BitSet(new ulong[] { 9007199254740992ul });
        public static readonly BitSet _OPEN_in_function1 = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_function1 = new BitSet(new ulong[] { 512ul });
        public static readonly BitSet _COMMA_in_function1 = new BitSet(new ulong[] { 1152921504606849024ul });
        public static readonly BitSet _tableExpression_in_function1 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _COMMA_in_function2 = new BitSet(new ulong[] { 1152921504606849024ul });
        public static readonly BitSet _tableExpression_in_function2 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _CLOSE_in_function1 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _REGEX_in_function = new BitSet(new ulong[] { 9007199254740992ul });
        public static readonly BitSet _OPEN_in_function2 = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_function2 = new BitSet(new ulong[] { 512ul });
        public static readonly BitSet _COMMA_in_function3 = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_function1 = new BitSet(new ulong[] { 256ul });
        public static readonly BitSet _CLOSE_in_function2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _LIKE_in_function = new BitSet(new ulong[] { 9007199254740992ul });
        public static readonly BitSet _OPEN_in_function3 = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_function3 = new BitSet(new ulong[] { 512ul });
        public static readonly BitSet _COMMA_in_function4 = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_function2 = new BitSet(new ulong[] { 256ul });
        public static readonly BitSet _CLOSE_in_function3 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _CONTAINS_in_function = new BitSet(new ulong[] { 9007199254740992ul });
        public static readonly BitSet _OPEN_in_function4 = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_function4 = new BitSet(new ulong[] { 512ul });
        public static readonly BitSet _COMMA_in_function5 = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_function3 = new BitSet(new ulong[] { 256ul });
        public static readonly BitSet _CLOSE_in_function4 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _IN_in_function = new BitSet(new ulong[] { 9007199254740992ul });
        public static readonly BitSet _OPEN_in_function5 = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _expression_in_function5 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _COMMA_in_function6 = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_function4 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _CLOSE_in_function5 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _IDENT_in_function = new BitSet(new ulong[] { 9007199254740992ul });
        public static readonly BitSet _OPEN_in_function6 = new BitSet(new ulong[] { 6064115049797013888ul });
        public static readonly BitSet _logicalExpression_in_function1 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _COMMA_in_function7 = new BitSet(new ulong[] { 6064115049797013632ul });
        public static readonly BitSet _logicalExpression_in_function2 = new BitSet(new ulong[] { 768ul });
        public static readonly BitSet _CLOSE_in_function6 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _STRING_in_tableExpression1 = new BitSet(new ulong[] { 0ul, 32ul });
        public static readonly BitSet _69_in_tableExpression1 = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_tableExpression2 = new BitSet(new ulong[] { 2ul });
        public static readonly BitSet _CONDITION_in_tableExpression = new BitSet(new ulong[] { 0ul, 32ul });
        public static readonly BitSet _69_in_tableExpression2 = new BitSet(new ulong[] { 1152921504606846976ul });
        public static readonly BitSet _STRING_in_tableExpression3 = new BitSet(new ulong[] { 2ul });
    }
}
}
