/*
 * Checks that TetHResults gives each numeric code one name: names are grouped by int value, and
 * any group larger than one is listed, joined with " = ", in the failure.
 */
using System;
using System.Linq;
using TetComp;
using Xunit;

namespace TetComp.Tests
{
    public class TetHResultsTests
    {
        [Fact]
        public void EachCode_HasOneName()
        {
            string[] repeated = Enum.GetNames(typeof(TetHResults))
                .GroupBy(name => (int) Enum.Parse(typeof(TetHResults), name))
                .Where(names => names.Count() > 1)
                .Select(names => string.Join(" = ", names))
                .ToArray();

            Assert.Empty(repeated);
        }
    }
}
