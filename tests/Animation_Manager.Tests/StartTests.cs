/*
 * Checks that a new window shows the welcome panel, and that one Next hides it, shows the
 * device-choice panel and leaves button3 enabled.
 */
using Xunit;

namespace Animation_Manager.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensOnWelcomeAndDalejLeadsToDeviceChoice()
        {
            using (Gui gui = new Gui())
            {
                Assert.True(gui.Shown("pan_początek"));
                Assert.False(gui.Shown("pan_urzadzenie"));
                gui.Next();
                Assert.False(gui.Shown("pan_początek"));
                Assert.True(gui.Shown("pan_urzadzenie"));
                Assert.True(gui.C<System.Windows.Forms.Button>("button3").Enabled);
            }
        }
    }
}
