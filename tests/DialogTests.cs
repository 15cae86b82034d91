/*
 * Drives the About and feedback dialogs through UserSteps. Each test queues one step per expected
 * form type, starts the timer, and then calls the static show method. That call blocks while the
 * steps run on the shown form. Afterwards the test asserts on what the steps recorded, and AllDone
 * confirms that every queued step ran.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sqldbmon.Tests
{
  public class DialogTests
  {
    [Fact]
    public void AboutShowsPictureAndFileVersionAndOkCloses()
    {
      // Commas are turned into dots so that a comma-separated version string compares equal to the
      // dotted form the label is expected to show.
      string version = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.Replace(',', '.');
      string shownVersion = null;
      bool pictureShown = false;
      UserSteps user = new UserSteps().On<AboutDlg>(f =>
      {
        pictureShown = UserSteps.Find<PictureBox>(f, "pictureBox1").Image != null;
        shownVersion = UserSteps.Find<Label>(f, "lblProductVersion").Text;
        UserSteps.Find<Button>(f, "btnOK").PerformClick();
      });
      // Start must come before the show call, because ShowAboutDialog does not return until the
      // dialog has been closed.
      user.Start();

      AboutDlg.ShowAboutDialog(null);

      // AllDone separates a dialog closed by the OK step from one closed by the ten-second
      // timeout.
      Assert.True(user.AllDone);
      Assert.True(pictureShown);
      Assert.Equal("Contoso SQL Tracker v. " + version, shownVersion);
    }

    [Fact]
    public unsafe void FeedbackPreselectsChoiceOkWritesItBackCancelLeavesIt()
    {
      bool optIn = true;
      bool yesPreselected = false;
      UserSteps user = new UserSteps().On<UserExperienceDlg>(f =>
      {
        // This is read before radioButton2 is clicked, so it records the choice preselected from
        // optIn being true.
        yesPreselected = UserSteps.Find<RadioButton>(f, "radioButton1").Checked;
        UserSteps.Find<RadioButton>(f, "radioButton2").PerformClick();
        UserSteps.Find<Button>(f, "button1").PerformClick();
      });
      user.Start();
      // OK (button1) returns true and writes the new choice back through the pointer, turning true
      // into false.
      Assert.True(UserExperienceDlg.ShowUserExperienceDlg(null, &optIn));
      Assert.True(user.AllDone);
      Assert.True(yesPreselected);
      Assert.False(optIn);

      // optIn is reset to true so the Cancel path can be shown to leave it untouched, even though
      // radioButton2 was clicked first.
      optIn = true;
      user = new UserSteps().On<UserExperienceDlg>(f =>
      {
        UserSteps.Find<RadioButton>(f, "radioButton2").PerformClick();
        UserSteps.Find<Button>(f, "button2").PerformClick();
      });
      user.Start();
      Assert.False(UserExperienceDlg.ShowUserExperienceDlg(null, &optIn));
      Assert.True(user.AllDone);
      Assert.True(optIn);
    }

    [Fact]
    public unsafe void MoreInformationLinkOpensTextAndOkClosesIt()
    {
      bool optIn = false;
      string shownText = null;
      UserSteps user = new UserSteps()
        .On<UserExperienceDlg>(f =>
        {
          // A LinkLabel has no PerformClick; this raises LinkClicked as a click on the link does.
          LinkLabel link = UserSteps.Find<LinkLabel>(f, "moreInfoLink");
          // OnLinkClicked is protected, so it is reached by reflection with NonPublic binding,
          // passing the label's first link.
          typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        })
        .On<UserExperienceMoreInfoDlg>(f =>
        {
          shownText = UserSteps.Find<TextBox>(f, "textBox1").Text;
          UserSteps.Find<Button>(f, "button1").PerformClick();
        })
        .On<UserExperienceDlg>(f => UserSteps.Find<Button>(f, "button2").PerformClick());
      user.Start();

      UserExperienceDlg.ShowUserExperienceDlg(null, &optIn);

      Assert.True(user.AllDone);
      // The expected text is read from the form's own resources rather than written into the test.
      Assert.Equal(new ComponentResourceManager(typeof(UserExperienceMoreInfoDlg)).GetString("textBox1.Text"), shownText);
      Assert.Contains("this program", shownText);
    }
  }
}
