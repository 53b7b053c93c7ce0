namespace SolvoRio.Library_Resources
{
    /// <summary>Whether RA_DisplayFields.InputValue leaves an editor editable (Yes) or read-only (No, Disable).</summary>
    public enum Editable { Disable, No, Yes }
}
