/*
 * The program's own start: DI host, main form, the page manager's Reset against the stand-in.
 */
using Xunit;
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Domain;

namespace ZENVONEX.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartConnectsAndShowsStartPageInTheDevicesLanguage()
        {
            string previous;
            using (var program = new ProgramHarness())
            {
                program.WaitForPage(program.Manager.PageStart);
                Assert.Equal(VXApplicationMode.Connected, program.Application.Mode);
                Assert.Equal(VXDomainState.GatewayNoActuators, program.Application.Domain.State.State);
                Assert.Contains($" v{program.Application.PCVersionString()} - commissioning tool", program.Form.Text);
                previous = program.Application.Language;
                program.Application.Language = "Deutsch";
                program.Application.SaveUserSetup();
            }
            try
            {
                using var program = new ProgramHarness(json => json.Replace("\"products\": []", "\"state\": 4, \"products\": []"));
                program.WaitForPage(program.Manager.PageStart);
                Assert.Equal(VXDomainState.Beacon, program.Application.Domain.State.State);
                Assert.Equal("Deutsch", program.OnUi(() => program.Form.NavigationBar.ButtonLanguage.Caption));
            }
            finally
            {
                var application = new VXApplication(new VXDomain(), new Serial.VXSerialPort());
                application.Language = previous;
                application.SaveUserSetup();
            }
        }
    }
}
