// The start: builds 1.LogoPage and reads typed commands from standard input until quit.
using System;

public static class Program
{
	public static void Main ()
	{
		Host.Start ();
		Host.Frames (1);
		Console.WriteLine (Host.Show ());
		string line;
		while ((line = Console.ReadLine ()) != null && Host.Command (line)) {
		}
	}
}
