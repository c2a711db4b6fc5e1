/// <summary>
/// Shared callback signatures, plus EmptyMethod, a no-op usable as DelegateWithoutParameters.
/// </summary>
public static class Delegates
{
	public delegate void DelegateWithManyParameters(object[] objects);

	public delegate void DelegateWithoutParameters();

	public delegate void DelegateWithOneParameter(object o);

	public static void EmptyMethod()
	{
	}
}
