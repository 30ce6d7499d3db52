using IxteNo.Mobile.Views;
using IxteNo.Tests.Jobs;
using Xunit;

namespace IxteNo.Tests.Start
{
    /// <summary>The start job as the phone plays it: Android runs MainActivity and the app shows its first page.</summary>
    [Collection("Device")]
    public class StartTests
    {
        [Fact]
        public void WithNoStoredAccountTheAppOpensAtTheHomePage()
        {
            using var phone = PhoneTest.NewPhone();

            var screen = phone.Screen();
            Assert.IsType<HomePage>(screen.Page);
            Assert.Contains("Bem-vindo à Chave Móvel Digital", screen.Texts);
            Assert.Contains(screen.Items, item => item.Kind == "button" && item.Text == "ATIVAR");
            Assert.Contains(screen.Items, item => item.Kind == "link" && item.Text == "JÁ TENHO CHAVE MÓVEL DIGITAL");
        }
    }
}
