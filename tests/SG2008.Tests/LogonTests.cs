using System.IO;
using SG2008;
using Xunit;

namespace SG2008.Tests
{
    public class LogonTests
    {
        [Fact]
        public void WithoutAccessFilesTheFirstAccessIsRefused()
        {
            TestData.NewDataFolder();
            bool logged = true;

            string text = Dialogs.MessageBoxText(() => logged = new Authentication().CheckLogon());

            Assert.False(logged);
            Assert.Equal("The first access must be made while connected to the company network.", text);
        }
    }
}
