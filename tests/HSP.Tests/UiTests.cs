/*
 * Checks the UI launcher singleton and the UI addresses it opens. The tests cover which view is
 * current, whether it is shown, and the order of listener events caused by launching and closing.
 */
using Xunit;

namespace HSP.Tests
{
    public class UiTests
    {
        [Fact]
        public void LaunchShowsTheUriAsTheCurrentViewAndCloseAllViewHidesAndClosesIt()
        {
            Sdk.Start();
            HSPUiLauncher launcher = HSPUiLauncher.GetInstance();
            launcher.addUiEventListener(Sdk.Callback<HSPUiLauncher.HSPUiEventListener>(out Answer events));
            HSPUiUri profile = HSPUiFactory.GetUiUri("profile");
            HSPUiUri ranking = HSPUiFactory.GetUiUri("ranking");
            profile.SetParameter("memberNo", "1234");

            Assert.True(launcher.Launch(profile));
            Assert.Equal("profile", launcher.GetCurrentView().GetAction());
            Assert.Equal("1234", launcher.GetCurrentView().GetParameter("memberNo"));
            // Launching a second address while one is shown replaces the current view. The first
            // view's memberNo parameter does not carry over, and OnShow fires again with no hide
            // in between.
            Assert.True(launcher.Launch(ranking));
            Assert.Equal("ranking", launcher.GetCurrentView().GetAction());
            Assert.False(launcher.GetCurrentView().ContainsParameter("memberNo"));
            Assert.True(launcher.IsShow());
            launcher.CloseAllView();

            Assert.False(launcher.IsShow());
            // After closing, the current view is still present but empty, with a null action, and
            // the listener has seen one hide followed by one close.
            Assert.Null(launcher.GetCurrentView().GetAction());
            Assert.Equal("profile?memberNo=1234", profile.ToString());
            Assert.Equal(new[] { "OnShow", "OnShow", "OnHide", "OnClose" }, events.Calls.ConvertAll(c => c.Method));
        }

        [Fact]
        public void AnEmptyActionGivesNoUriAndNothingIsLaunchedOrClosed()
        {
            Sdk.Start();
            HSPUiLauncher launcher = HSPUiLauncher.GetInstance();
            // The launcher is shared through GetInstance, so any views left open are closed before
            // the listener is added, keeping their events out of the check.
            launcher.CloseAllView();
            launcher.addUiEventListener(Sdk.Callback<HSPUiLauncher.HSPUiEventListener>(out Answer events));
            HSPUiUri none = HSPUiFactory.GetUiUri("");

            Assert.Null(none);
            Assert.False(launcher.Launch(none));
            launcher.CloseAllView();
            Assert.False(launcher.IsShow());
            Assert.Empty(events.Calls);
        }
    }
}
