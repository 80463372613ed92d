// Stand-in for the Windows speech engine (System.Speech), which throws off Windows:
// it keeps the prompt it is given and prints it on standard error instead of speaking it.
using System.Collections.Generic;

namespace System.Speech.Synthesis
{
  public enum PromptRate { Medium, Slow, ExtraSlow }
  public enum PromptVolume { ExtraLoud }

  public class PromptStyle
  {
    public PromptRate Rate;
    public PromptStyle(PromptRate rate) { Rate = rate; }
  }

  public class PromptBuilder
  {
    private List<string> parts = new List<string>();
    public void ClearContent() { parts.Clear(); }
    public void StartParagraph() { parts.Add("<p>"); }
    public void EndParagraph() { parts.Add("</p>"); }
    public void StartStyle(PromptStyle style) { parts.Add("<rate " + style.Rate + ">"); }
    public void EndStyle() { parts.Add("</rate>"); }
    public void AppendText(string text, PromptVolume volume) { parts.Add("(" + volume + ") " + text); }
    public override string ToString() { return string.Join("", parts); }
  }

  public class SpeechSynthesizer
  {
    private string voice;
    /// <summary>
    /// Any name is accepted here, while System.Speech throws for an uninstalled voice.
    /// </summary>
    public void SelectVoice(string name) { voice = name; }
    public void Speak(PromptBuilder prompt) { Console.Error.WriteLine(voice + ": " + prompt); }
  }
}
