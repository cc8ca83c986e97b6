/*
 * Checks that the logging input constraints, built from an anchored pattern and a message key,
 * accept a matching name with no message and refuse other input with a readable message.
 */
namespace Tests
{
    using System.Text.RegularExpressions;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Logging;
    using Xunit;

    public class LoggingTests
    {
        [Fact]
        public void L1_InputThatMatchesIsAcceptedAndOtherInputRefusedWithItsMessage()
        {
            IUserInputConstraints constraints = new LoggingUserInputConstraints(new Regex("^[A-Za-z0-9_]+$"), "InvalidName");
            MultiLanguageString message;

            Assert.True(constraints.MatchConstraints(string.Empty, "Log_1", out message));
            Assert.Null(message);

            // The space and the exclamation mark fall outside the character class, and the ^ and $
            // anchors make the whole input count, so the match fails.
            Assert.False(constraints.MatchConstraints(string.Empty, "Log 1!", out message));
            Assert.Equal("The name may contain only letters, digits and underscores.", message.ToString());
        }
    }
}
