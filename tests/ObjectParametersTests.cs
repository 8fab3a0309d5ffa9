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

			Assert.NotEqual(0, Parameters.Objects[0].Test(sRule));
			Assert.Equal(0, Parameters.Objects[1].Test(sRule));
		}

		[Fact]
		public void RulesKeepOrderDegreesAndEdgeRange()
		{
			int					iResult;
			ObjectParameters	Obj	=	PartParametersTests.Read(PartParametersTests.Part, out iResult).Objects[0];

			Assert.Equal(5, Obj.Test("8-2-1"));
			Assert.Equal(2, Obj.Test("-3+5"));
			Assert.Equal(2, Obj.Test("8/2/2"));
			Assert.Equal(1, Obj.Test("sin(90)"), 9);
			Assert.Equal(-1, Obj.Test("cos(180)"), 9);
			Assert.Equal(1, Obj.Test("Edge(5).Length + 1"));
		}
	}
}
