/// <summary>
/// Writes the given log text to the console as one line.
/// </summary>
public static class Log {
	public static void Out(string _text) => System.Console.WriteLine(_text);
}
