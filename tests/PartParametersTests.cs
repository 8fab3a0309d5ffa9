/*
 * Tests reading of the part text format: sample text is written to a temporary file, read by
 * PartParameters.ReadParameters, and checked through rules on each object.
 */
using System.IO;
using Xunit;

namespace KnowledgeBase.Tests
{
	public class PartParametersTests
	{
		/// <summary>
		/// Base has a Line edge of length 10 and an Arc of radius 2, and Hole has one edge of
		/// length 4. Each edge is given as four lines.
		/// </summary>
		internal const string Part =
			"#NumOfObjects = 2\n" +
			"#TypeOfObject = Base\n#NumOfEdges = 2\n" +
			"#EdgeType = Line\n#EdgeLength = 10\n#EdgeAngle = 0\n#EdgeRadius = 0\n" +
			"#EdgeType = Arc\n#EdgeLength = 3.5\n#EdgeAngle = 1.5708\n#EdgeRadius = 2\n" +
			"#TypeOfObject = Hole\n#NumOfEdges = 1\n" +
			"#EdgeType = Other\n#EdgeLength = 4\n#EdgeAngle = 0\n#EdgeRadius = 0\n";

		internal static PartParameters Read(string sText, out int iResult)
		{
			string			sFile		=	Path.GetTempFileName();
			PartParameters	Parameters	=	new PartParameters();

			File.WriteAllText(sFile, sText);
			// The result code goes out through iResult: the tests expect 0 for a good file and 1
			// for a rejected one.
			iResult = Parameters.ReadParameters(sFile);
			return Parameters;
		}

		[Fact]
		public void OpenReadsObjectsAndEdges()
		{
			int				iResult;
			PartParameters	Parameters	=	Read(Part, out iResult);

			Assert.Equal(0, iResult);
			Assert.Equal(2, Parameters.Objects.Length);
			Assert.Equal(1, Parameters.Objects[0].Test("NumOfEdges == 2 && TypeOfObject == Base"));
			Assert.Equal(1, Parameters.Objects[0].Test("Edge(1).Type == Arc && Edge(1).Radius == 2"));
			Assert.Equal(1, Parameters.Objects[1].Test("NumOfEdges == 1 && TypeOfObject == Hole"));
			Assert.Equal(4, Parameters.Objects[1].Test("Edge(0).Length"));
		}

		[Fact]
		public void OpenRejectsBadLine()
		{
			int		iResult;

			// An unknown edge type is rejected, and so is an object count larger than the objects
			// actually described.
			Read(Part.Replace("#EdgeType = Arc", "#EdgeType = Circle"), out iResult);
			Assert.Equal(1, iResult);
			Read(Part.Replace("#NumOfObjects = 2", "#NumOfObjects = 3"), out iResult);
			Assert.Equal(1, iResult);
		}
	}
}
