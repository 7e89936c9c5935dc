internal sealed class ResolveState {
	public ArgKind Owner;

	public int Begin;

	public int Finish;

	public int Cursor;

	public int Limit;

	public TypeRef Target;

	public int Mark;
}
