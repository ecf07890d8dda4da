/*
 * Drives the calculator window from xUnit. Start runs Program.Main on a background STA thread,
 * waits for the message loop's first idle moment, and takes the first open form. Click queues its
 * work with BeginInvoke, so a later Invoke on the same window runs only after the click handler
 * has finished.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class CalculatorTests
{
  static readonly Form Window = Start();

  static Form Start()
  {
    var ready = new ManualResetEvent(false);
    Application.Idle += (sender, e) => ready.Set();
    var thread = new Thread(Program.Main) { IsBackground = true };
    thread.SetApartmentState(ApartmentState.STA);
    thread.Start();
    // Idle fires only after EndProgram has started the message loop, so by then the form exists
    // and can be read from OpenForms.
    ready.WaitOne();
    return Application.OpenForms[0];
  }

  static T OnWindow<T>(Func<T> action) => (T)Window.Invoke(action);

  static void Click(string a, string b, string button)
  {
    Window.BeginInvoke(new Action(() =>
    {
      // The test relies on the two input boxes being the first controls added and the result box
      // being the third.
      Window.Controls[0].Text = a;
      Window.Controls[1].Text = b;
      Window.Controls.OfType<Button>().First(x => x.Text.StartsWith(button)).PerformClick();
    }));
  }

  [Theory]
  [InlineData("Dodaj", "2.5", "4", "6.5")]
  [InlineData("Ujmij", "abc", "2", "-2")]
  [InlineData("Mnoze", "-3", "1.5", "-4.5")]
  [InlineData("Dziel", "7", "2", "3.5")]
  public void ButtonComputesAndPlaysTune(string button, string a, string b, string result)
  {
    var output = new System.IO.StringWriter();
    // Captures what the Sound stub writes, so the test can find the tune among the printed notes.
    Console.SetOut(output);
    Click(a, b, button);
    Assert.Equal(result, OnWindow(() => Window.Controls[2].Text));
    Assert.Contains("O5 C8", output.ToString());
  }

  [Fact]
  public void DivisionByEmptyBoxWarns()
  {
    Click("7", "", "Dziel");
    var message = OnWindow(() => Application.OpenForms.Cast<Form>().First(f => f.Text == "Nie przez zero"));
    message.Invoke(new Action(message.Close));
  }
}
