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
	}
}
