using System;

public static class Program
{
  [STAThread]
  public static void Main()
  {
    _SmallBasicProgram._Main();
  }
}
