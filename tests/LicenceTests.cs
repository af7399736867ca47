/*
 * Tests the licence side of the program: the edit-distance helper, the reading of fourteen-digit
 * timestamps, how the purchase dialog turns a trial's end into a day count, what its continue
 * button does, and where starting the program ends. Trial builds each dialog with a start of now
 * and a chosen end, so only the end and the message type vary between cases. RenMove is a static
 * flag, so the test that sets it puts it back, and the startup test expects it false.
 */
using System;
using System.Reflection;
using App.Menus;
using VideoLogoRemover;
using Xunit;

public class LicenceTests
{
    [Fact]
    public void EditDistanceOfKnownPairs()
    {
        Levenshtein lev = new Levenshtein();
        // kitten to sitting takes three edits: k to s, e to i, and an added g.
        Assert.Equal(3, lev.iLD("kitten", "sitting"));
        Assert.Equal(0, lev.iLD("same", "same"));
        // From an empty string every character of the other string must be inserted, so the
        // distance is its length.
        Assert.Equal(4, lev.iLD("", "abcd"));
    }

    [Fact]
    public void TimestampsReadAsTheirDateAndTime()
    {
        // The fourteen digits read in order as year, month, day, hours, minutes and seconds.
        Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 58), LicenseValidator.ParseTimestamp("20240229235958"));
    }

    static frmPurchase Trial(DisplayMessageType1 type, DateTime end)
    {
        // Both times go through the same format, so anything below a second is dropped from each.
        return new frmPurchase(type, DateTime.Now.ToString("yyyyMMddHHmmss"), end.ToString("yyyyMMddHHmmss"));
    }

    [Fact]
    public void TrialDaysCountDownToItsEnd()
    {
        // The test expects a day already begun to count as a whole day: two minutes ahead gives 1,
        // and an end already past gives 0, never a negative count.
        Assert.Equal(20, Trial(DisplayMessageType1.License_N_Days_Remaining, DateTime.Now.AddDays(20)).DaysLeft);
        Assert.Equal(1, Trial(DisplayMessageType1.License_N_Days_Remaining, DateTime.Now.AddMinutes(2)).DaysLeft);
        Assert.Equal(0, Trial(DisplayMessageType1.License_N_Days_Remaining, DateTime.Now.AddMinutes(-2)).DaysLeft);
        // An unreadable licence gives an end of "now": no trial.
        Assert.Equal(0, Trial(DisplayMessageType1.License_N_Days_Remaining, DateTime.Now).DaysLeft);
        // With the expired message type the count is 0 whatever the end.
        Assert.Equal(0, Trial(DisplayMessageType1.License_Expired, DateTime.Now.AddDays(20)).DaysLeft);
    }

    [Fact]
    public void GoingOnWithTheTrialRunsAsATrial()
    {
        frmPurchase form = Trial(DisplayMessageType1.License_N_Days_Remaining, DateTime.Now.AddDays(20));
        try
        {
            // The handler is private, so it is invoked by reflection with a null sender, as a
            // click would call it.
            typeof(frmPurchase).GetMethod("btnContinue_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.True(frmPurchase.RenMove);
            Assert.False(form.btnExitVisible);
        }
        finally
        {
            // Reset in finally so a failed assertion cannot leave the flag set for the startup
            // test.
            frmPurchase.RenMove = false;
        }
    }

    [Fact]
    public void StartEndsInTheLicenceChecksRefusal()
    {
        // Cleared so the null check below shows that Main itself created no main window.
        frmMain.Instance = null;
        // Neither the Program class nor Main is public, so both are found by reflection on the
        // assembly that holds frmMain.
        MethodInfo main = typeof(frmMain).Assembly.GetType("VideoLogoRemover.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        string message = TestSupport.MessageBoxText(() => main.Invoke(null, new object[] { new string[0] }));
        // The expected message is the app title, two line breaks, then the text exactly as given.
        Assert.Equal(AppFiles.AppTitle + "\n\n#575#590", message);
        Assert.Null(frmMain.Instance);
        Assert.False(frmPurchase.RenMove);
        // No licence key is stored when the check refuses.
        Assert.Equal("", frmAbout2.LicenseKey);
    }
}
