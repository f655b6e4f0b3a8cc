/// <summary>
/// A Stopwatch that starts timing at construction when _start is true.
/// </summary>
public class MicroStopwatch : System.Diagnostics.Stopwatch {
	public MicroStopwatch(bool _start) {
		if (_start) {
			Start();
		}
	}
}
