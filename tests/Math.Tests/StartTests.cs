/*
 * On a new device the first launch shows SplashPage, and the next launch, not signed in, shows
 * Login.
 */
using Android.Host;
using Xunit;
using static Math.Tests.AppHarness;

namespace Math.Tests
{
    public class StartTests
    {
        [Fact]
        public void First_start_shows_the_guide_and_the_next_one_the_login_page()
        {
            NewDevice();
            WaitPage("SplashPage", Launch());
            Idle();
            WaitPage("Login", Launch());
        }
    }
}
