/*
 * Package Operations:
 * -------------------
 * Text to sound generator which uses C# System.Speech.Synthesis library
 *
 * Public Interface:
 * -----------------
 * Speaker spk = new Speaker();       - Create an instance of speaker which here will have an audio prompt where
 *                                      the text is to be sent
 * spk.speak("Hello World");          - This creates the sound of the word "Hello World" in the speaker
 */

using System;

namespace TestAudio
{
  public class Speaker  // wrapper class for SpeechSynthesizer
  {
    private System.Speech.Synthesis.SpeechSynthesizer synth = new System.Speech.Synthesis.SpeechSynthesizer();
    private System.Speech.Synthesis.PromptBuilder pb = new System.Speech.Synthesis.PromptBuilder();
    public Speaker()
    {
      // SelectVoice throws if no installed voice has this name, so construction fails.
      synth.SelectVoice("Microsoft Anna");
    }
    public void speak(string msg)
    {
      // A delimiter used to put pauses in reading text to sound
      if (msg == "delay")
        System.Threading.Thread.Sleep(1000);
      else
      {
        System.Console.Write("\n  {0}", msg);
        // The builder is shared between calls, so clearing it keeps earlier messages from being
        // spoken again.
        pb.ClearContent();
        pb.StartParagraph();
        pb.AppendText(msg, System.Speech.Synthesis.PromptVolume.ExtraLoud);
        pb.EndParagraph();
        synth.Speak(pb);
      }
    }
    public void speak(string msg, int rate)
    {
        System.Console.Write("\n  {0}", msg);
        pb.ClearContent();

        System.Speech.Synthesis.PromptStyle style = new System.Speech.Synthesis.PromptStyle(System.Speech.Synthesis.PromptRate.Medium);
        // Only 1 (Slow) and 2 (ExtraSlow) change the rate. Any other value stays Medium. This
        // overload never treats "delay" as a pause.
        if (rate==1)
            style = new System.Speech.Synthesis.PromptStyle(System.Speech.Synthesis.PromptRate.Slow);
        else if (rate==2)
            style = new System.Speech.Synthesis.PromptStyle(System.Speech.Synthesis.PromptRate.ExtraSlow);

        pb.StartStyle(style);
        pb.StartParagraph();
        pb.AppendText(msg, System.Speech.Synthesis.PromptVolume.ExtraLoud);
        pb.EndParagraph();
        pb.EndStyle();
        synth.Speak(pb);
    }
  }

  class TestAudio
  {
    static void Main(string[] args)
    {
      Speaker spk = new Speaker();
      string msg = "This is a test!";
      // Never exits.
      while (true)
      {
        spk.speak(msg);  // this speaker blocks when synth.Speak
        spk.speak("delay");
      }
    }
  }
}
