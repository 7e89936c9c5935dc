using System.Security.Principal;

/// <summary>
/// Tells whether the program runs with the administrators' rights (elevated under UAC; as root under Mono).
/// </summary>
internal static class UacHelper
{
    public static bool IsProcessElevated
    {
        get
        {
            using (var identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
