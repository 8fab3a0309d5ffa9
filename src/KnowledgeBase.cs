/*
 * Reads a part description from a text file of "#Key = value" lines into nested arrays (part, then
 * objects, then edges) and evaluates arithmetic and logical rule expressions against one object's
 * data. PartParameters.ReadParameters opens the file and passes the same StreamReader down to
 * ObjectParameters and then EdgeParameters, so each reader takes its lines in a fixed order and
 * reports failure by returning 1. ObjectParameters.Test splits an expression into tokens with
 * FillLex and evaluates them with an operator stack and a value stack, looking up names such as
 * NumOfEdges or an edge's .Length in that object's fields. Form1 drives this from a toolbar
 * button: it picks a file, reads it and shows the value of a sample expression for the first
 * object.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


namespace KnowledgeBase
{
	/// <summary>
	/// Stack entry for the evaluator. Priority is a double so comparisons (0.5), "&&" (0.4) and "||"
	/// (0.3) can sit between "+"/"-" (1) and "(" (0).
	/// </summary>
	public class Operator
	{
		public string	Text		=	null;
		/// <summary>
		/// A higher value is reduced first; the sentinel that Test pushes uses -1 so that it is
		/// never reduced before the end.
		/// </summary>
		public double	priority	=	0;

		public Operator(){}
		/// <summary>
		/// Takes an int, so the fractional priorities are assigned through the field instead; Test
		/// uses this constructor only for its -1 sentinel.
		/// </summary>
		public Operator(int iP, string sL)
		{
			this.priority	=	iP;
			this.Text		=	sL;
		}	
	}

	/// <summary>
	/// One edge record. Test treats dAngle as radians and converts it to degrees before exposing it
	/// as .Angle.
	/// </summary>
	public class EdgeParameters
	{
		public EdgeType		Type; 
		public double		dLength,
							dAngle,
							dRadius;

		public int ReadParameters(StreamReader SR)
		{
			string		sLine	=	SR.ReadLine();

			if(sLine != null && sLine.StartsWith("#EdgeType = "))
				switch(sLine.Substring("#EdgeType = ".Length))
				{
				case "Line":
					Type = EdgeType.Line;
					break;
				case "Arc":
					Type = EdgeType.Arc;
					break;
				case "Other":
					Type = EdgeType.Other;
					break;
				default :
					return 1;
				}
			else
				return 1;

			sLine	=	SR.ReadLine();
			if(sLine != null && sLine.StartsWith("#EdgeLength = "))
				dLength = Convert.ToDouble(sLine.Substring("#EdgeLength = ".Length));
			else
				return 1;

			sLine	=	SR.ReadLine();
			if(sLine != null && sLine.StartsWith("#EdgeAngle = "))
				dAngle	= Convert.ToDouble(sLine.Substring("#EdgeAngle = ".Length));
			else
				return 1;

			sLine	=	SR.ReadLine();
			if(sLine != null && sLine.StartsWith("#EdgeRadius = "))
				dRadius	= Convert.ToDouble(sLine.Substring("#EdgeRadius = ".Length));
			else
				return 1;
			return 0;	
		}
	}

	/// <summary>
	/// One object of the part: its type and edges as read from the stream, plus the expression
	/// evaluator that reads them.
	/// </summary>
	public class ObjectParameters
	{
		private ObjectType			Type	;
		/// <summary>
		/// Its length is what NumOfEdges yields in expressions, and the edge properties in Test
		/// index into it from 0.
		/// </summary>
		private EdgeParameters[]	Edges	;
	
		/// <summary>
		/// Reads the type line and the edge-count line, then hands four lines per edge to
		/// EdgeParameters.ReadParameters on the same reader, so the position carries from one edge
		/// to the next. Example: "#NumOfEdges = 3" consumes 2 + 3 × 4 = 14 lines on success.
		/// Returns 1 at the first failure without reading further, which leaves the reader in the
		/// middle of a record.
		/// </summary>
		public int ReadParameters(StreamReader SR)
		{
			int			i			;
			string		sLine	= SR.ReadLine();

			if(sLine != null && sLine.StartsWith("#TypeOfObject = "))
				switch(sLine.Substring("#TypeOfObject = ".Length))
				{
				case "Base":
					Type = ObjectType.Base;
					break;
				case "Punch":
					Type = ObjectType.Punch;
					break;
				case "Hole":
					Type = ObjectType.Hole;
					break;
				case "PressIn":
					Type = ObjectType.PressIn;
					break;						
				default:
					return 1;
				}
			else 
				return 1;

			
			sLine	=	SR.ReadLine();
			if(sLine != null && sLine.StartsWith("#NumOfEdges = "))
				Edges = new EdgeParameters[Convert.ToInt32(sLine.Substring("#NumOfEdges = ".Length))];
			else
				return 1;

			// Each slot is filled before reading because a new array holds null entries and the
			// loop below calls a method on each one.
			for(i = 0; i < Edges.Length; i++)
				Edges[i] = new EdgeParameters();

			// Reading stops at the first failing edge; later edges stay default-constructed with
			// zero values, while Edges still reports the full count.
			foreach(EdgeParameters EP in Edges)
				if(EP.ReadParameters(SR) != 0)
					return 1;
			return 0;
		}

		/// <summary>
		/// Splits an expression into Digit, Operator, Bracket, Identifier and Procedure tokens,
		/// each with the start and end index of its text. Square brackets become round ones, so
		/// "Edge[1]" is tokenized like "Edge(1)". Whitespace and commas only separate tokens.
		/// Identifiers are made of letters only.
		/// </summary>
		public ArrayList FillLex(string sExpression)
		{
			int			iCurrPos	= 0,
						iStart		;
			ArrayList	aLex		= new ArrayList();

			// Two trailing spaces give the look-ahead reads at iCurrPos+1 and the two-character
			// Substring checks something to read at the end of the text, and they stop the digit
			// and letter loops.
			sExpression	+= "  ";
			sExpression	 = sExpression.Replace('[', '(');
			sExpression	 = sExpression.Replace(']', ')');

			LexToken	L = new LexToken();

			while(iCurrPos < sExpression.Length)
			{
				switch(sExpression[iCurrPos] )
				{
				case ' ':
					iCurrPos++;
					break;
				case '\t':
					iCurrPos++;
					break;
				case '\r':
					iCurrPos++;
					break;
				case '\n':
					iCurrPos++;
					break;
				case ',':
					iCurrPos++;
					break;

				case '*':
					L.type		=	LexemeType.Operator;
					L.Lexeme	=	"*";
					L.Start		=	iCurrPos;
					L.End		=	iCurrPos;

					aLex.Add(L);
					iCurrPos++;
					break;
				case '/':
					L.type		=	LexemeType.Operator;
					L.Lexeme	=	"/";
					L.Start		=	iCurrPos;
					L.End		=	iCurrPos;

					aLex.Add(L);
					iCurrPos++;
					break;
				case '+':
					L.type		=	LexemeType.Operator;
					L.Lexeme	=	"+";
					L.Start		=	iCurrPos;
					L.End		=	iCurrPos;

					aLex.Add(L);
					iCurrPos++;
					break;
				case '-':
					// A minus at the start, after "(", after a comparison or logical operator, or
					// after "!" is unary; a "0" token is inserted before it so the evaluator sees
					// a subtraction. Example: "(-3)" becomes "(", "0", "-", "3", ")", which
					// evaluates to 0 - 3 = -3.
					if( (aLex.Count == 0) ||
						((LexToken)aLex[aLex.Count-1]).Lexeme == "("  ||		((LexToken)aLex[aLex.Count-1]).Lexeme == "==" ||
						((LexToken)aLex[aLex.Count-1]).Lexeme == "!=" ||		((LexToken)aLex[aLex.Count-1]).Lexeme == ">=" ||
						((LexToken)aLex[aLex.Count-1]).Lexeme == "<=" ||		((LexToken)aLex[aLex.Count-1]).Lexeme == ">"	 ||
						((LexToken)aLex[aLex.Count-1]).Lexeme == "<"	 ||		((LexToken)aLex[aLex.Count-1]).Lexeme == "&&" ||
						((LexToken)aLex[aLex.Count-1]).Lexeme == "||"	 || ((LexToken)aLex[aLex.Count-1]).Lexeme == "!"
						)
					{
						L.type		=	LexemeType.Digit;
						L.Lexeme	=	"0";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos;
						aLex.Add(L);
					}
					
					L.type		=	LexemeType.Operator;
					L.Lexeme	=	"-";
					L.Start		=	iCurrPos;
					L.End		=	iCurrPos;

					aLex.Add(L);
					iCurrPos++;
					break;
				case '(':
					L.type		=	LexemeType.Bracket;
					L.Lexeme	=	"(";
					L.Start		=	iCurrPos;
					L.End		=	iCurrPos;

					aLex.Add(L);
					iCurrPos++;
					break;
				case ')':
					L.type		=	LexemeType.Bracket;
					L.Lexeme	=	")";
					L.Start		=	iCurrPos;
					L.End		=	iCurrPos;

					aLex.Add(L);
					iCurrPos++;
					break;

				default :
					// Everything else goes through this chain of checks in one pass. Each check
					// sees the position left by the one before, so one pass can emit several
					// tokens: "2>=" yields "2" and then ">=". iStart records where the pass began.
					iStart	=	iCurrPos;
					// A number starts with a digit, or with a dot followed by a digit, and then
					// takes every following digit and dot, so ".5" and "12.25" are single tokens.
					if(Char.IsDigit(sExpression[iCurrPos]) ||
						sExpression[iCurrPos] == '.' && Char.IsDigit(sExpression[iCurrPos+1])
						)
					{
						L.type		=	LexemeType.Digit;	
						L.Lexeme	=	"";
						L.Start		=	iCurrPos;

						while( Char.IsDigit(sExpression[iCurrPos]) ||
							sExpression[iCurrPos] == '.' && iCurrPos < sExpression.Length
							)
							L.Lexeme	+= sExpression[iCurrPos++];

						L.End		=	iCurrPos-1;
						aLex.Add(L);
					}
					// A dot followed by a letter starts a property name such as ".Length", kept
					// with its dot; Test matches it against a fixed list of edge properties.
					if(
						(sExpression[iCurrPos] == '.') && 
						(Char.IsLetter(sExpression[iCurrPos+1]))
						)
					{
						L.type		=	LexemeType.Procedure;	
						L.Lexeme	=	"";
						L.Start		=	iCurrPos;

						while( Char.IsLetter(sExpression[iCurrPos]) ||
							sExpression[iCurrPos] == '.' && iCurrPos < sExpression.Length
							)
							L.Lexeme	+= sExpression[iCurrPos++];

						L.End		=	iCurrPos-1;
						aLex.Add(L);
					}
					// Covers named constants, function names such as sin, and the name written
					// before an edge index; Test tells them apart by their text.
					if(Char.IsLetter(sExpression[iCurrPos]))
					{
						L.type		=	LexemeType.Identifier;	
						L.Lexeme	=	"";
						L.Start		=	iCurrPos;

						while( Char.IsLetter(sExpression[iCurrPos]) &&
							iCurrPos < sExpression.Length
							)
							L.Lexeme	+= sExpression[iCurrPos++];

						L.End		=	iCurrPos-1;
						aLex.Add(L);
					}
					// Two-character operators are checked before the single "<", ">" and "!", so
					// "<=", ">=" and "!=" are not split into two tokens.
					if(sExpression.Substring(iCurrPos, 2) == "==")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	"==";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos+1;

						aLex.Add(L);
						iCurrPos += 2;
					}
					if(sExpression.Substring(iCurrPos, 2) == "<=")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	"<=";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos+1;

						aLex.Add(L);
						iCurrPos += 2;
					}
					if(sExpression.Substring(iCurrPos, 2) == ">=")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	">=";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos+1;

						aLex.Add(L);
						iCurrPos += 2;
					}
					if(sExpression.Substring(iCurrPos, 2) == "!=")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	"!=";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos+1;

						aLex.Add(L);
						iCurrPos += 2;
					}
					if(sExpression.Substring(iCurrPos, 1) == "<")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	"<";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos;

						aLex.Add(L);
						iCurrPos += 1;
					}
					if(sExpression.Substring(iCurrPos, 1) == ">")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	">";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos;

						aLex.Add(L);
						iCurrPos += 1;
					}
					if(sExpression.Substring(iCurrPos, 2) == "&&")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	"&&";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos+1;

						aLex.Add(L);
						iCurrPos += 2;
					}
					if(sExpression.Substring(iCurrPos, 2) == "||")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	"||";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos+1;

						aLex.Add(L);
						iCurrPos += 2;
					}
					if(sExpression.Substring(iCurrPos, 1) == "!")
					{
						L.type		=	LexemeType.Operator;
						L.Lexeme	=	"!";
						L.Start		=	iCurrPos;
						L.End		=	iCurrPos;

						aLex.Add(L);
						iCurrPos += 1;
					}
					// A character that starts no token, such as a single "=" or "&", is skipped like
					// a comma.
					if(iCurrPos == iStart)
						iCurrPos++;
				break;
				}
			}
			return aLex;
		}

		/// <summary>
		/// Evaluates left to right with two stacks: SOp holds pending operators, bracket markers
		/// and named functions, and SRes holds values. Comparisons and logical operators yield 1.0
		/// or 0.0, and any non-zero value counts as true. sin and cos take degrees. The value left
		/// on top of SRes is returned.
		/// </summary>
		public double Test(string sExpression)
		{
			int			i = 0, k;
			Stack		SOp			=	new Stack(),
						SRes		=	new Stack();
			ArrayList	aLex		=	FillLex(sExpression);
			double		dLeft, dRight;
			Operator	myOp		, 
						OpIn		,
						OpTop		,
						OpRest		;

			// Sentinel: a "+" with priority -1 lies below every incoming operator's priority, so
			// the main loop never reduces it; at the end it adds the result to the 0.0 pushed
			// here. Example: "2>=2" leaves 1 above the 0, and the sentinel returns 1 + 0 = 1.
			SOp.Push(new Operator(-1,"+"));
			SRes.Push(0.0);
			while(i < aLex.Count)
			{
				if(((LexToken)aLex[i]).type == LexemeType.Digit)
				{
					// Numbers are parsed with the invariant culture, so "." is the decimal
					// separator whatever the machine's settings.
					SRes.Push(Convert.ToDouble(((LexToken)aLex[i++]).Lexeme, System.Globalization.CultureInfo.InvariantCulture));
					continue;
				}
				// Known names push their number at once; enum names push their underlying value,
				// so "TypeOfObject == Hole" compares enum values. Any other name, such as sin, cos
				// or an edge-array name, goes on the operator stack with priority 5 and waits for
				// its bracket.
				if(((LexToken)aLex[i]).type == LexemeType.Identifier)
				{
					myOp				=	new Operator();
					myOp.Text			=	((LexToken)aLex[i++]).Lexeme;
					myOp.priority		=	5;
					if(myOp.Text == "NumOfEdges")
						SRes.Push((double)Edges.Length);
					else if(myOp.Text == "TypeOfObject")
						SRes.Push((double)Type);
					else if(myOp.Text == "pi")
						SRes.Push(Math.PI);
					else if(myOp.Text == "e")
						SRes.Push(Math.E);
					else if(myOp.Text == "Line")
						SRes.Push((double)EdgeType.Line);
					else if(myOp.Text == "Arc")
						SRes.Push((double)EdgeType.Arc);
					else if(myOp.Text == "Other")
						SRes.Push((double)EdgeType.Other);
					else if(myOp.Text == "Base")
						SRes.Push((double)ObjectType.Base);
					else if(myOp.Text == "Hole")
						SRes.Push((double)ObjectType.Hole);
					else if(myOp.Text == "PressIn")
						SRes.Push((double)ObjectType.PressIn);
					else if(myOp.Text == "Punch")
						SRes.Push((double)ObjectType.Punch);
					else 
						SOp.Push(myOp);
					continue;
				}

				// A bracket marker has priority 0, below every binary operator, so the operators
				// that follow stack above it until its ")" arrives.
				if(((LexToken)aLex[i]).Lexeme  == "(")
				{
					myOp				=	new Operator();
					myOp.Text			=	((LexToken)aLex[i++]).Lexeme;
					myOp.priority		=	0;
					SOp.Push(myOp);
					continue;
				}
				// Applies operators down to the matching "(", then looks at the entry below it. A
				// "!" negates the bracket's value (0 becomes 1, anything else 0). Anything else,
				// such as a function name, is put back and applied later when a lower-priority
				// operator or the end of input reduces it.
				if(((LexToken)aLex[i]).Lexeme == ")")
				{
					i++;
					while(SOp.Count != 0)
					{
						myOp = (Operator)SOp.Pop();

						if(myOp.Text == "(")
						{
							myOp = (Operator)SOp.Pop();
							if(myOp.Text == "!")
							{
								if((double)SRes.Pop() == 0)
									SRes.Push(1.0);
								else
									SRes.Push(0.0);
							}
							else
								SOp.Push(myOp);
							break;
						}

						// The first pop is the right operand: "-" computes -right + left and "/"
						// computes left × (1/right), so 7-2 gives 5 and 8/2 gives 4. With double
						// operands, division by zero yields an infinity or NaN rather than an
						// exception.
						switch(myOp.Text)
						{
						case "+":
							SRes.Push((double)SRes.Pop()  + (double)SRes.Pop() );
							break;
						case "-":
							SRes.Push(-(double)SRes.Pop() + (double)SRes.Pop() );
							break;
						case "*":
							SRes.Push((double)SRes.Pop()  * (double)SRes.Pop() );
							break;
						case "/":
							SRes.Push((1/(double)SRes.Pop()) * (double)SRes.Pop());
							break;
						case "==":
							if((double)SRes.Pop() == (double)SRes.Pop())
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case "!=":
							if((double)SRes.Pop() == (double)SRes.Pop())
								SRes.Push(0.0);
							else
								SRes.Push(1.0);
							break;
						case "<":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft < dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case ">":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft > dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case "<=":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft <= dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case ">=":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft >= dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						// The product of the two operands is zero exactly when either is zero,
						// which gives 0; otherwise the result is 1.
						case "&&":
							if(((double)SRes.Pop())*((double)SRes.Pop()) == 0)
								SRes.Push(0.0);
							else
								SRes.Push(1.0);
							break;
						case "||":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft != 0 || dRight != 0)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case "sin":
							SRes.Push(Math.Sin((double)SRes.Pop()*Math.PI/180));
							break;
						case "cos":
							SRes.Push(Math.Cos((double)SRes.Pop()*Math.PI/180));
							break;
						default :
							break;
						}
					}
					continue;
				}
				// The edge index is the value just computed, usually a bracketed number. It is
				// rounded by Convert.ToInt32. A valid property pops the name that preceded the
				// bracket; an index out of range gives 0 and the property token is passed.
				if(((LexToken)aLex[i]).type == LexemeType.Procedure)
				{
					k		=	Convert.ToInt32(SRes.Pop());
					if(k < 0 || k > Edges.Length-1)
					{
						SRes.Push(0.0);
						i++;
					}
					else
						switch(((LexToken)aLex[i++]).Lexeme)
						{
						case ".Length":
							// Removes the array name that the identifier step pushed before the
							// index bracket. Example: "Edge[1].Length" pushes Edge, the bracket
							// yields 1, and this step pops Edge and pushes Edges[1].dLength.
							SOp.Pop();
							SRes.Push(Edges[k].dLength);
							break;
						case ".Angle":
							SOp.Pop();
							// Stored radians are returned in degrees, the same unit that sin and
							// cos expect.
							SRes.Push(Edges[k].dAngle*180/Math.PI);
							break;
						case ".Radius":
							SOp.Pop();
							SRes.Push(Edges[k].dRadius);
							break;
						case ".Type":
							SOp.Pop();
							SRes.Push((double)Edges[k].Type);
							break;
						default :
							break;
						}
					continue;
				}
				// "!" gets the default priority 0 and stays on the stack until the ")" of the
				// bracket right after it negates that bracket's value; negation is applied nowhere
				// else.
				if(((LexToken)aLex[i]).Lexeme == "!")
				{
					myOp		=	new Operator();
					myOp.Text	=	((LexToken)aLex[i++]).Lexeme;
					SOp.Push(myOp);
					continue;
				}
				if(((LexToken)aLex[i]).type == LexemeType.Operator)
				{
					OpIn		=	new Operator();
					OpIn.Text	=	((LexToken)aLex[i]).Lexeme;
	
					if(OpIn.Text == "*" || OpIn.Text == "/")
						OpIn.priority	=	2;
					else 
						if(OpIn.Text == "+" || OpIn.Text == "-")
							OpIn.priority=	1;
					else 
						if(	OpIn.Text == "==" || OpIn.Text == "!=" || 
						OpIn.Text == ">=" || OpIn.Text == "<="  || 
						OpIn.Text == ">"  || OpIn.Text == "<"
						)
						OpIn.priority	=	0.5;
					else 
						if(	OpIn.Text == "&&" || OpIn.Text == "||"
						)
						OpIn.priority	=	OpIn.Text == "&&" ? 0.4 : 0.3;
					// The stack top is reduced if its priority is higher or equal, so operators of
					// equal priority apply left to right. i is not advanced in that case, so the
					// same incoming operator is compared again with the next one down.
					OpTop = (Operator)SOp.Pop();
					// Same operator table as the closing-bracket case. A function name sits at
					// priority 5, so it is applied before any binary operator that follows its
					// bracket: in "sin(30)+1" the incoming "+" first reduces sin to 0.5, then
					// stacks above the sentinel, and the result is about 1.5.
					if(OpTop.priority >= OpIn.priority)
						switch(OpTop.Text)
						{
						case "+":
							SRes.Push((double)SRes.Pop()  + (double)SRes.Pop() );
							break;
						case "-":
							SRes.Push(-(double)SRes.Pop() + (double)SRes.Pop() );
							break;
						case "*":
							SRes.Push((double)SRes.Pop()  * (double)SRes.Pop() );
							break;
						case "/":
							SRes.Push((1/(double)SRes.Pop()) * (double)SRes.Pop());
							break;
						case "==":
							if((double)SRes.Pop() == (double)SRes.Pop())
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case "!=":
							if((double)SRes.Pop() == (double)SRes.Pop())
								SRes.Push(0.0);
							else
								SRes.Push(1.0);
							break;
						case "<":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft < dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case ">":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft > dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case "<=":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft <= dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case ">=":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft >= dRight)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case "&&":
							if(((double)SRes.Pop())*((double)SRes.Pop()) == 0)
								SRes.Push(0.0);
							else
								SRes.Push(1.0);
							break;
						case "||":
							dRight = (double)SRes.Pop();
							dLeft = (double)SRes.Pop();
							if(dLeft != 0 || dRight != 0)
								SRes.Push(1.0);
							else
								SRes.Push(0.0);
							break;
						case "sin":
							SRes.Push(Math.Sin((double)SRes.Pop()*Math.PI/180));
							break;
						case "cos":
							SRes.Push(Math.Cos((double)SRes.Pop()*Math.PI/180));
							break;
						default :
							break;
						}
					else
					{
						// A lower-priority top goes back under the incoming operator, and only now
						// does i move past that operator.
						SOp.Push(OpTop);
						SOp.Push(OpIn);
						i++;
					}
				}
			}
			// Whatever is still on the operator stack is applied top-down.
			while(SOp.Count > 0)
			{
				OpRest		=	(Operator)SOp.Pop();
				switch(OpRest.Text)
				{
				case "+":
					SRes.Push((double)SRes.Pop()  + (double)SRes.Pop() );
					break;
				case "-":
					SRes.Push(-(double)SRes.Pop() + (double)SRes.Pop() );
					break;
				case "*":
					SRes.Push((double)SRes.Pop()  * (double)SRes.Pop() );
					break;
				case "/":
					SRes.Push((1/(double)SRes.Pop()) * (double)SRes.Pop());
					break;
				case "==":
					if((double)SRes.Pop() == (double)SRes.Pop())
						SRes.Push(1.0);
					else
						SRes.Push(0.0);
					break;
				case "!=":
					if((double)SRes.Pop() == (double)SRes.Pop())
						SRes.Push(0.0);
					else
						SRes.Push(1.0);
					break;
				case "<":
					dRight = (double)SRes.Pop();
					dLeft = (double)SRes.Pop();
					if(dLeft < dRight)
						SRes.Push(1.0);
					else
						SRes.Push(0.0);
					break;
				case ">":
					dRight = (double)SRes.Pop();
					dLeft = (double)SRes.Pop();
					if(dLeft > dRight)
						SRes.Push(1.0);
					else
						SRes.Push(0.0);
					break;
				case "<=":
					dRight = (double)SRes.Pop();
					dLeft = (double)SRes.Pop();
					if(dLeft <= dRight)
						SRes.Push(1.0);
					else
						SRes.Push(0.0);
					break;
				case ">=":
					dRight = (double)SRes.Pop();
					dLeft = (double)SRes.Pop();
					if(dLeft >= dRight)
						SRes.Push(1.0);
					else
						SRes.Push(0.0);
					break;
				case "&&":
					if(((double)SRes.Pop())*((double)SRes.Pop()) == 0)
						SRes.Push(0.0);
					else
						SRes.Push(1.0);
					break;
				case "||":
					dRight = (double)SRes.Pop();
					dLeft = (double)SRes.Pop();
					if(dLeft != 0 || dRight != 0)
						SRes.Push(1.0);
					else
						SRes.Push(0.0);
					break;
				case "sin":
					SRes.Push(Math.Sin((double)SRes.Pop()*Math.PI/180));
					break;
				case "cos":
					SRes.Push(Math.Cos((double)SRes.Pop()*Math.PI/180));
					break;
				default :
					break;
				}
			}
			// Once the sentinel's addition has run, the top of SRes holds the expression's value.
			return (double)SRes.Pop();
		}
	}

	public class PartParameters
	{
		public ObjectParameters[]	Objects	;

		/// <summary>
		/// Opens the file, reads "#NumOfObjects = n", creates n objects and lets each read its own
		/// lines from the same reader in turn. Returns 0 on success and 1 on a missing or
		/// mismatched line. Objects is replaced as soon as the count is read, so after a failure it
		/// may hold objects that were only partly read. The using block closes the file on every
		/// return; errors while opening the file or converting a number throw to the caller.
		/// </summary>
		public int ReadParameters(string sFileName)
		{
			int			i		;
			string		sLine	;
			using(StreamReader SR = File.OpenText(sFileName))
			{
				sLine = SR.ReadLine();
				if(sLine != null && sLine.StartsWith("#NumOfObjects = "))
					Objects	=	new ObjectParameters[Convert.ToInt32(sLine.Substring("#NumOfObjects = ".Length))];
				else
					return 1;
				for(i = 0; i < Objects.Length; i++)
					Objects[i] = new ObjectParameters();
				foreach(ObjectParameters OP in Objects)
					if(OP.ReadParameters(SR) != 0)
						return 1;
			}
			return 0;
		}
	}

	/// <summary>
	/// Main window: a tree, a text box and a picture area arranged around splitters, with a toolbar
	/// whose one button loads a parameters file.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolBar TBMain;
		private System.Windows.Forms.ToolBarButton TButRead;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Lives as long as the form; each read that gets past the count line replaces its Objects
		/// array.
		/// </summary>
		PartParameters	Parameters	=	new PartParameters();
		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Windows Forms docks controls from the end of the Controls collection backwards, so the
		/// toolbar, added last, takes the top edge first, the tree then takes the left, and the
		/// picture box fills what is left.
		/// </summary>
		private void InitializeComponent()
		{
			this.treeView1		=	new System.Windows.Forms.TreeView();
			this.splitter1		=	new System.Windows.Forms.Splitter();
			this.richTextBox1	=	new System.Windows.Forms.RichTextBox();
			this.splitter2		=	new System.Windows.Forms.Splitter();
			this.pictureBox1	=	new System.Windows.Forms.PictureBox();
			this.TBMain			=	new System.Windows.Forms.ToolBar();
			this.TButRead		=	new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView1.ImageIndex = -1;
			this.treeView1.Location = new System.Drawing.Point(0, 39);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = -1;
			this.treeView1.Size = new System.Drawing.Size(121, 350);
			this.treeView1.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(121, 39);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 350);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// richTextBox1
			// 
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.richTextBox1.Location = new System.Drawing.Point(124, 293);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(332, 96);
			this.richTextBox1.TabIndex = 4;
			this.richTextBox1.Text = "richTextBox1";
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(124, 290);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(332, 3);
			this.splitter2.TabIndex = 5;
			this.splitter2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(124, 39);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(332, 251);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// TBMain
			// 
			this.TBMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.TBMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.TButRead});
			this.TBMain.DropDownArrows = true;
			this.TBMain.Name = "TBMain";
			this.TBMain.ShowToolTips = true;
			this.TBMain.Size = new System.Drawing.Size(456, 39);
			this.TBMain.TabIndex = 7;
			this.TBMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.TBMain_ButtonClick);
			// 
			// TButRead
			// 
			this.TButRead.Text = "Прочитать";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 389);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.TBMain);
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Handles every toolbar click, but only the read button acts. The dialog accepts only
		/// existing files and filters for .txt.
		/// </summary>
		private void TBMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == TButRead)
			{
				OpenFileDialog	OFD	=	new OpenFileDialog();

				OFD.AddExtension		=	true;
				OFD.DefaultExt			=	"txt";
				OFD.CheckFileExists		=	true;
				OFD.CheckPathExists		=	true;
				OFD.Filter				=	"Текстовые файлы (*.txt)|*.txt";
				OFD.Title				=	"Открытие файла параметров";
		
				// For the sample expression the shown value is 1: 2>=2 gives 1, 2>1+1 gives 0, the
				// two negations turn that into 1 and then 0, and 1 || 0 gives 1.
				if(OFD.ShowDialog() == DialogResult.OK)
				{
					// Evaluates a sample rule against the first object and shows the number, only when
					// the file was read. This needs at least one object to have been read.
					if(Parameters.ReadParameters(OFD.FileName) == 0)
						MessageBox.Show(Parameters.Objects[0].Test("2>=2 || !(!(2>1+1))").ToString());
				}

			}
		}
	}
}
