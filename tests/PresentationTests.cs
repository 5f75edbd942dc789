/*
 * Checks that the action presentation's four sized icons report 16, 32, 48 and 64 pixel squares;
 * the example's window icon is built from the 32 pixel one.
 */
using System.Drawing;
using AutoMate.Plugins.Msmq.UI.Actions;
using Xunit;

namespace AutoMate.Plugins.Msmq.Tests
{
    public class PresentationTests
    {
        [Fact]
        public void ActionIconsComeBackAtEachSize()
        {
            MsmqPresentation presentation = new MsmqPresentation();
            Assert.Equal(new Size(16, 16), presentation.ActionIcon16.Size);
            Assert.Equal(new Size(32, 32), presentation.ActionIcon32.Size);
            Assert.Equal(new Size(48, 48), presentation.ActionIcon48.Size);
            Assert.Equal(new Size(64, 64), presentation.ActionIcon64.Size);
        }
    }
}
