/*
 * Plain data holder: a count of passed tests and one string per failing test.
 */
using System.Collections.Generic;

namespace Calratec.TestFramework
{
    public class TestFixtureResults
    {
        public int PassedTestCount;
        public List<string> FailingTestsResults = new List<string>();
    }
}
