/*
 * Checks that LINQ OrderBy sorts HL7Path by segment name, then segment repeat, then each numeric
 * position.
 */
using System.Linq;
using Xunit;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class HL7PathOrderTests {
		[Fact]
		public void PathsSortBySegmentThenEachPosition() {
			var paths = new[] { "PID-10", "MSH-9.2", "PID-2", "MSH-9.1", "PID[2]-1", "EVN-1" }.Select(p => new HL7Path(p));

			Assert.Equal(new[] { "EVN-1", "MSH-9.1", "MSH-9.2", "PID-2", "PID-10", "PID[2]-1" }, paths.OrderBy(p => p).Select(p => p.ToString()));
		}
	}
}
