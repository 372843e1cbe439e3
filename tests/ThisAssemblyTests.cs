/*
 * Pins the ThisAssembly Git fields to one fixed version and commit, so any other build fails.
 */
using Xunit;

namespace Tests
{
    public class ThisAssemblyTests
    {
        [Fact]
        public void Version_IsTheBuildsSemanticVersionAndCommit()
        {
            Assert.Equal("3.3.68 ffe01984", $"{ThisAssembly.Git.SemVer.Major}.{ThisAssembly.Git.SemVer.Minor}.{ThisAssembly.Git.SemVer.Patch} {ThisAssembly.Git.Commit}");
        }
    }
}
