/// <summary>
/// Runs _SmallBasicProgram._Main; Windows Forms needs the single-threaded apartment marked here.
/// </summary>
public static class Program
{
  [System.STAThread]
  public static void Main() => _SmallBasicProgram._Main();
}
