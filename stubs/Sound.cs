// Stand-in for the Small Basic library's Sound: there is no sound device here, so PlayMusic writes the notes to standard output.
using System;

namespace Microsoft.SmallBasic.Library
{
  public static class Sound
  {
    public static void PlayMusic(Primitive notes) => Console.WriteLine(notes);
  }
}
