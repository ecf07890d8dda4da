// Replaces the Small Basic library on Windows Forms, with only the members the program calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram() => GraphicsWindow.Form = new Form();

    public static void EndProgram() => Application.Run(GraphicsWindow.Form);
  }
}

namespace Microsoft.SmallBasic.Library
{
  public struct Primitive
  {
    readonly string text;

    Primitive(string text)
    {
      this.text = text;
    }

    bool Read(out double number) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);

    internal int Whole => (int)Number;

    double Number
    {
      get
      {
        Read(out var number);
        return number;
      }
    }

    public override string ToString() => text ?? "";

    public static implicit operator Primitive(string text) => new Primitive(text);

    public static implicit operator Primitive(double number) => number.ToString(CultureInfo.InvariantCulture);

    public static bool ConvertToBoolean(Primitive value) => value.ToString() == "True";

    public static Primitive operator +(Primitive a, Primitive b) => a.Read(out var x) & b.Read(out var y) ? x + y : (Primitive)(a.ToString() + b.ToString());

    public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;

    public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

    public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;

    public static Primitive operator ==(Primitive a, Primitive b) => (a.Read(out var x) | b.Read(out var y) ? x == y : a.ToString() == b.ToString()).ToString();

    public static Primitive operator !=(Primitive a, Primitive b) => (!ConvertToBoolean(a == b)).ToString();
  }

  public static class GraphicsWindow
  {
    internal static Form Form;

    public static Primitive Width { set { Form.ClientSize = new Size(value.Whole, Form.ClientSize.Height); } }

    public static Primitive Height { set { Form.ClientSize = new Size(Form.ClientSize.Width, value.Whole); } }

    public static Primitive BackgroundColor { set { Form.BackColor = ColorTranslator.FromHtml(value.ToString().Trim()); } }

    public static Primitive Title { set { Form.Text = value.ToString(); } }

    public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text)
    {
      Form.Paint += (sender, e) => TextRenderer.DrawText(e.Graphics, text.ToString(), Form.Font, new Rectangle(x.Whole, y.Whole, width.Whole, Form.ClientSize.Height), Form.ForeColor, TextFormatFlags.WordBreak);
    }

    public static void ShowMessage(Primitive text, Primitive title) => MessageBox.Show(text.ToString(), title.ToString());
  }

  public static class Controls
  {
    public static event Action ButtonClicked;

    public static Primitive LastClickedButton { get; private set; }

    public static Primitive AddTextBox(Primitive left, Primitive top) => Add("TextBox", new TextBox(), left, top);

    public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
    {
      var name = Add("Button", new Button { Text = caption.ToString() }, left, top);
      Find(name).Click += (sender, e) =>
      {
        LastClickedButton = name;
        ButtonClicked?.Invoke();
      };
      return name;
    }

    static Primitive Add(string kind, Control control, Primitive left, Primitive top)
    {
      control.Name = kind + (GraphicsWindow.Form.Controls.Count + 1);
      control.Location = new Point(left.Whole, top.Whole);
      GraphicsWindow.Form.Controls.Add(control);
      return control.Name;
    }

    static Control Find(Primitive name) => GraphicsWindow.Form.Controls[name.ToString()];

    public static void SetSize(Primitive name, Primitive width, Primitive height) => Find(name).Size = new Size(width.Whole, height.Whole);

    public static Primitive GetTextBoxText(Primitive name) => Find(name).Text;

    public static void SetTextBoxText(Primitive name, Primitive text) => Find(name).Text = text.ToString();
  }

  public static class Math
  {
    static readonly Random random = new Random();

    public static Primitive GetRandomNumber(Primitive maxNumber) => random.Next(1, maxNumber.Whole + 1);
  }

  public static class TextWindow
  {
    public static void PauseIfVisible()
    {
    }
  }
}
