/// <summary>
/// Returns the given integer unchanged, with no side effects or shared state.
/// </summary>
internal class Module {
    public static int Identity(int value) {
        return value;
    }
}
