namespace JalvoTro.Script;

/// <summary>
/// Identification of the connected module.
/// </summary>
public sealed record ModuleIdentity
{
    /// <summary>
    /// Every field is nullable because the module may not report it.
    /// </summary>
    public string? CpuSeries      { get; init; }
    public string? CpuModel       { get; init; }
    public string? Firmware       { get; init; }
    public string? Vendor         { get; init; }
    public string? AdditionalInfo { get; init; }
}
