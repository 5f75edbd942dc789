/*
 * Saves a retrieve binder to a step, checks the exact text, then loads that step into a fresh
 * binder and saves it again, expecting the same text. The round trip shows that Load reads back
 * what Save writes: yes for true, the enum name and the digits of numbers.
 */
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.Msmq.Binders;
using Xunit;

namespace AutoMate.Plugins.Msmq.Tests
{
    public class BinderTests
    {
        [Fact]
        public void AStepsFieldsComeBackThroughItsBinder()
        {
            RetrieveMessageBinder typed = new RetrieveMessageBinder
            {
                RemoteMachine = "server1", RemoveMessage = true, MessageType = 1, TransactionType = "Single",
                RetrieveBy = RetrieveBy.ByCorrelationId, Id = "42", File = @"c:\out.txt", Encoding = 3
            };
            AmlParam step = new AmlParam();
            // Save does not use its pane argument, so null is enough here; the expected text puts
            // REMOTEMACHINE, declared on the base binder, after the retrieve binder's own
            // properties, in the order reflection lists them.
            typed.Save(step, null);
            // Fields left at their defaults (no result variable, no overwrite, no dataset) write no entry.
            Assert.Equal("REMOVEMESSAGE=\"yes\" MESSAGETYPE=\"1\" TRANSACTIONTYPE=\"Single\" RETRIEVEBY=\"ByCorrelationId\" "
                + "ID=\"42\" ENCODING=\"3\" FILE=\"c:\\out.txt\" REMOTEMACHINE=\"server1\"", step.ToString());

            RetrieveMessageBinder loaded = new RetrieveMessageBinder();
            loaded.Load(step);
            AmlParam saved = new AmlParam();
            loaded.Save(saved, null);
            Assert.Equal(step.ToString(), saved.ToString());
        }
    }
}
