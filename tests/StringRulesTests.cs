/*
 * Checks the lenient string-conversion extensions and the mapping between answer numbers and
 * letters. " 12 " parses despite its spaces, bad or null input falls back to the given default or
 * 0, numbers past 5 map to "X", and letters are read regardless of case, with anything unknown
 * giving 0.
 */
using SelvaRa.Common;
using SelvaRa.Question;
using Xunit;

// The program keeps its state in statics (PublicVars, DbConnect): test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace McMix.Tests
{
    public class StringRulesTests
    {
        [Fact]
        public void ParsingFallsBackOnBadInput()
        {
            Assert.Equal(12, " 12 ".ParseInt());
            Assert.Equal(7, "x".ParseInt(7));
            Assert.Equal(0, ((object)null).ParseInt());
            Assert.Equal(2.5, "2.5".ParseDouble());
            Assert.True("  ".IsEmptyString());
            Assert.Equal("", ((object)null).AsString());
        }

        [Fact]
        public void AnswersMapBetweenNumbersAndLetters()
        {
            Assert.Equal("A", AnswerHelper.ToAbc(1));
            Assert.Equal("E", AnswerHelper.ToAbc(5));
            Assert.Equal("X", AnswerHelper.ToAbc(6));
            Assert.Equal("X", AnswerHelper.ChangeToABC((object)""));
            Assert.Equal(3, AnswerHelper.ToInt("c"));
            Assert.Equal(0, AnswerHelper.ToInt("F"));
            Assert.Equal(0, AnswerHelper.ToInt(""));
        }
    }
}
