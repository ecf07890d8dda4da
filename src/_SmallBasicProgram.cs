/*
 * Builds a four-operation calculator in the Small Basic graphics window, with two input boxes, a
 * result box and four buttons. _Main draws the labels and controls, keeps their names in static
 * fields and registers oblicz as the click handler. On each click, oblicz reads both boxes,
 * applies the clicked button's operation, writes the result into the third box and then plays a
 * tune.
 */
using Microsoft.SmallBasic.Library;

/// Dodaj Button

internal sealed class _SmallBasicProgram
{
  private static Primitive poleA;

  private static Primitive poleB;

  private static Primitive poleWynik;

  private static Primitive btnDodaj;

  private static Primitive btnUjmij;

  private static Primitive btnMnoze;

  private static Primitive btnDziel;

  private static Primitive wylo;

  private static Primitive a;

  private static Primitive b;

  private static Primitive wynik;

  internal static void _Main()
  {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    GraphicsWindow.Width = 640;
    GraphicsWindow.Height = 480;
    GraphicsWindow.BackgroundColor = "#0000FF ";
    GraphicsWindow.Title = "J&Kowal Wpisz Cyfry A i B  oraz Klikaj";
    GraphicsWindow.DrawBoundText(150, 20, 300, "Inna Wersja Kalkulatorka ");
    GraphicsWindow.DrawBoundText(100, 130, 300, "Wpisz cyfre A ");
    GraphicsWindow.DrawBoundText(100, 180, 300, "Wpisz cyfre B ");
    GraphicsWindow.DrawBoundText(100, 230, 300, "Wynik Dodawania ");
    // The names returned here are what oblicz later uses to read and write each box.
    poleA = Controls.AddTextBox(100, 150);
    poleB = Controls.AddTextBox(100, 200);
    poleWynik = Controls.AddTextBox(100, 250);
    btnDodaj = Controls.AddButton("Dodaj + ", 300, 140);
    btnUjmij = Controls.AddButton("Ujmij - ", 300, 180);
    btnMnoze = Controls.AddButton("Mnoze * ", 300, 220);
    btnDziel = Controls.AddButton("Dziel / ", 300, 260);
    Controls.SetSize(btnDodaj, 100, 30);
    Controls.SetSize(btnUjmij, 100, 30);
    Controls.SetSize(btnMnoze, 100, 30);
    Controls.SetSize(btnDziel, 100, 30);
    wylo = Math.GetRandomNumber(100);
    // oblicz runs for a click on any of the four buttons, so it works out which one was pressed.
    Controls.ButtonClicked += oblicz;
    TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }

  //--------------------------------------------------
  // Sub: oblicz
  //--------------------------------------------------
  internal static void oblicz()
  {
    // The buttons are distinct, so at most one of the four branches runs per click.
    if (Primitive.ConvertToBoolean(Controls.LastClickedButton == btnUjmij))
    {
      a = Controls.GetTextBoxText(poleA);
      b = Controls.GetTextBoxText(poleB);
      wynik = a - b;
      Controls.SetTextBoxText(poleWynik, wynik);
    }
    
    if (Primitive.ConvertToBoolean(Controls.LastClickedButton == btnDodaj))
    {
      a = Controls.GetTextBoxText(poleA);
      b = Controls.GetTextBoxText(poleB);
      // Primitive addition adds only when both texts are numbers, and otherwise joins them, so 2
      // and x give 2x.
      wynik = a + b;
      Controls.SetTextBoxText(poleWynik, wynik);
    }
    
    if (Primitive.ConvertToBoolean(Controls.LastClickedButton == btnMnoze))
    {
      a = Controls.GetTextBoxText(poleA);
      b = Controls.GetTextBoxText(poleB);
      wynik = a * b;
      Controls.SetTextBoxText(poleWynik, wynik);
    }
    
    if (Primitive.ConvertToBoolean(Controls.LastClickedButton == btnDziel))
    {
      a = Controls.GetTextBoxText(poleA);
      b = Controls.GetTextBoxText(poleB);
      // A zero divisor only shows a message and leaves the result box unchanged.
      if (Primitive.ConvertToBoolean(b == 0))
      {
        GraphicsWindow.ShowMessage("Draniu", "Nie przez zero");
      }
      else
      {
        wynik = a / b;
        Controls.SetTextBoxText(poleWynik, wynik);
      }
    }
    
    // The tune plays after every click, including a rejected division by zero.
    Sound.PlayMusic("O5 C8 C8 G8 G8 A8 G4 F8 F8 E8 E8 D8 D8 C4");
  }
}
