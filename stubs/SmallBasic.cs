// Replaces the Small Basic library on Windows Forms, with the members the program calls;
// Sound is a stand-in that prints the notes, as there is no sound device here.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  namespace Internal
  {
    public static class SmallBasicApplication
    {
      public static void BeginProgram() => GraphicsWindow.Form = new Form();
      public static void EndProgram() => Application.Run(GraphicsWindow.Form);
    }
  }

  public struct Primitive
  {
    string text;
    bool Read(out double number) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    internal int Whole => (int)Number;
    double Number => Read(out var number) ? number : 0;
    public static implicit operator string(Primitive value) => value.text ?? "";
    public static implicit operator Primitive(string text) => new Primitive { text = text };
    public static implicit operator Primitive(double number) => number.ToString(CultureInfo.InvariantCulture);
    public static bool ConvertToBoolean(Primitive value) => value.text == "True";
    public static Primitive operator +(Primitive a, Primitive b) => a.Read(out var x) & b.Read(out var y) ? x + y : (Primitive)(a.text + b.text);
    public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;
    public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;
    public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;
    public static Primitive operator ==(Primitive a, Primitive b) => (a.Read(out var x) | b.Read(out var y) ? x == y : (string)a == (string)b).ToString();
    public static Primitive operator !=(Primitive a, Primitive b) => (!ConvertToBoolean(a == b)).ToString();
  }

  public static class GraphicsWindow
  {
    internal static Form Form;
    public static Primitive Width { set => Form.ClientSize = new Size(value.Whole, Form.ClientSize.Height); }
    public static Primitive Height { set => Form.ClientSize = new Size(Form.ClientSize.Width, value.Whole); }
    public static Primitive BackgroundColor { set => Form.BackColor = ColorTranslator.FromHtml(((string)value).Trim()); }
    public static Primitive Title { set => Form.Text = value; }
    public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text) => Form.Paint += (sender, e) => e.Graphics.DrawString(text, Form.Font, Brushes.Black, new RectangleF(x.Whole, y.Whole, width.Whole, Form.Height));
    public static void ShowMessage(Primitive text, Primitive title) => MessageBox.Show(text, title);
  }

  public static class Controls
  {
    public static event Action ButtonClicked;
    public static Primitive LastClickedButton;
    public static Primitive AddTextBox(Primitive left, Primitive top) => Add(new TextBox(), left, top);

    public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
    {
      var button = new Button { Text = caption };
      button.Click += (sender, e) =>
      {
        LastClickedButton = button.Name;
        ButtonClicked?.Invoke();
      };
      return Add(button, left, top);
    }

    static Primitive Add(Control control, Primitive left, Primitive top)
    {
      control.Name = control.GetType().Name + (GraphicsWindow.Form.Controls.Count + 1);
      control.Location = new Point(left.Whole, top.Whole);
      GraphicsWindow.Form.Controls.Add(control);
      return control.Name;
    }

    static Control Find(Primitive name) => GraphicsWindow.Form.Controls[name];
    public static void SetSize(Primitive name, Primitive width, Primitive height) => Find(name).Size = new Size(width.Whole, height.Whole);
    public static Primitive GetTextBoxText(Primitive name) => Find(name).Text;
    public static void SetTextBoxText(Primitive name, Primitive text) => Find(name).Text = text;
  }

  public static class Math
  {
    public static Primitive GetRandomNumber(Primitive maxNumber) => new Random().Next(1, maxNumber.Whole + 1);
  }

  public static class Sound
  {
    public static void PlayMusic(Primitive notes) => Console.WriteLine(notes);
  }

  public static class TextWindow
  {
    /// <summary>
    /// The body is empty here, so the call never waits, unlike Small Basic, which waits for a key
    /// press while its text window is visible.
    /// </summary>
    public static void PauseIfVisible() { }
  }
}
