/*
 * Tests a speaking class by redirecting the console and comparing its output: the message indented
 * on standard output, and the synthesizer's voice name and prompt markup on standard error. The
 * last test runs the built program as a child process and checks two lines from its error stream.
 */
using System;
using System.Diagnostics;
using System.IO;
using TestAudio;
using Xunit;

public class SpeakerTests
{
  /// <summary>
  /// Returns standard output then standard error as text. The streams are not restored, so later
  /// writes in the same test still land in these writers.
  /// </summary>
  static string[] Capture(Action act)
  {
    var output = new StringWriter();
    var error = new StringWriter();
    Console.SetOut(output);
    Console.SetError(error);
    act();
    return new[] { output.ToString(), error.ToString() };
  }

  [Fact]
  public void SpeakShowsAndSpeaksMessageAndOnlyPausesOnDelay()
  {
    var spk = new Speaker();
    var watch = Stopwatch.StartNew();
    Assert.Equal(new[] { "", "" }, Capture(() => spk.speak("delay")));
    // The "delay" message prints nothing and must block for between one and three seconds.
    Assert.InRange(watch.ElapsedMilliseconds, 1000, 3000);
    Assert.Equal(new[] { "\n  Hi", "Microsoft Anna: <p>(ExtraLoud) Hi</p>\n" }, Capture(() => spk.speak("Hi")));
  }

  [Fact]
  public void SpeakAtRateOneIsSlowTwoExtraSlowElseMedium()
  {
    var spk = new Speaker();
    // Rate 1 maps to Slow, 2 to ExtraSlow and 0 to Medium, and the default rate adds no rate tag.
    Assert.Equal(new[] { "\n  a\n  b\n  c", "Microsoft Anna: <rate Slow><p>(ExtraLoud) a</p></rate>\n"
      + "Microsoft Anna: <rate ExtraSlow><p>(ExtraLoud) b</p></rate>\n"
      + "Microsoft Anna: <rate Medium><p>(ExtraLoud) c</p></rate>\n" },
      Capture(() => { spk.speak("a", 1); spk.speak("b", 2); spk.speak("c", 0); }));
  }

  [Fact]
  public void ProgramSaysThisIsATestAgainAndAgain()
  {
    var start = new ProcessStartInfo("dotnet", "TestAudio.dll") { RedirectStandardError = true };
    // Relative to the test output folder, so dotnet finds TestAudio.dll there.
    start.WorkingDirectory = AppContext.BaseDirectory;
    var program = Process.Start(start);
    var spoken = new[] { program.StandardError.ReadLine(), program.StandardError.ReadLine() };
    // Stops the child once the two lines it needs have been read.
    program.Kill();
    Assert.All(spoken, line => Assert.Equal("Microsoft Anna: <p>(ExtraLoud) This is a test!</p>", line));
  }
}
