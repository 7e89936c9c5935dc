/// <summary>
/// Wraps one mutable string; constructor and setter store any value, null included.
/// </summary>
internal class NamedValue {
	private string _text;

	public string Text {
		get { return _text; }
		set { _text = value; }
	}

	public NamedValue(string text) {
		_text = text;
	}
}
