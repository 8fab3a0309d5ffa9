/*
 * Tests rule evaluation on objects read from the shared sample part: one rule applied to each
 * object, then expressions that pin down associativity, precedence, degree trigonometry,
 * out-of-range edges and culture-independent number parsing.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace KnowledgeBase.Tests
{
	public class ObjectParametersTests
	{
		[Fact]
		public void QuickCheckTestsEachObject()
		{
			int				iResult;
			PartParameters	Parameters	=	PartParametersTests.Read(PartParametersTests.Part, out iResult);
			string			sRule		=	"NumOfEdges >= 2 && Edge(0).Length > 5";

			// Object 0 has two edges and edge 0 is 10 long, so the rule holds; object 1 has only
			// one edge.
			Assert.NotEqual(0, Parameters.Objects[0].Test(sRule));
			Assert.Equal(0, Parameters.Objects[1].Test(sRule));
		}

		[Fact]
		public void RulesEvaluateAsDocumented()
		{
			int					iResult;
			ObjectParameters	Obj	=	PartParametersTests.Read(PartParametersTests.Part, out iResult).Objects[0];

			Assert.Equal(5, Obj.Test("8-2-1"));
			Assert.Equal(2, Obj.Test("-3+5"));
			Assert.Equal(2, Obj.Test("8/2/2"));
			Assert.Equal(1, Obj.Test("sin(90)"), 9);
			Assert.Equal(-1, Obj.Test("cos(180)"), 9);
			Assert.Equal(1, Obj.Test("Edge(5).Length + 1"));
			// Gives 1 only if && binds tighter than ||, since (1 || 0) && 0 would be 0.
			Assert.Equal(1, Obj.Test("1 || 0 && 0"));
			Assert.Equal(2, Obj.FillLex("2 & 3").Count);

			CultureInfo	Culture	=	Thread.CurrentThread.CurrentCulture;
			// ru-RU uses a comma as decimal separator, so this checks that "1.5" still parses as
			// one and a half.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
			try
			{
				Assert.Equal(3, Obj.Test("1.5*2"));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = Culture;
			}
		}
	}
}
