/// <summary>
/// Two values that belong together.
/// </summary>
internal sealed class Couple<TFirst, TSecond>
{
	public Couple(TFirst first, TSecond second)
	{
		First = first;
		Second = second;
	}

	public TFirst First { get; }

	public TSecond Second { get; }
}
