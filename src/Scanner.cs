namespace KnowledgeBase
{
	/// <summary>
	/// Тип грани.
	/// </summary>
	public enum EdgeType
		{
			Line,
			Arc,
			/// <summary>
			/// Other covers any edge that is neither a line nor an arc.
			/// </summary>
			Other,
		}

	/// <summary>
	/// Тип объекта.
	/// </summary>
	public enum ObjectType
	{
		Base,
		Hole,
		Punch,
		PressIn,
	}

	/// <summary>
	/// Тип лексемы.
	/// </summary>
	public enum LexemeType
	{
		Operator,
		Digit,
		Bracket,
		Procedure,
		Identifier,
	}

	/// <summary>
	/// Лексема.
	/// </summary>
	public struct LexToken
	{
		public LexemeType type;
		public string Lexeme;

		public int Start;
		public int End;
	}
}
