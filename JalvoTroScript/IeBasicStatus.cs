#nullable enable
using System;

namespace JalvoTro.Script;

/// <summary>
/// Per-session aggregated link health. Data-only, read by script-side code.
/// </summary>
public sealed record IeBasicStatus
{
    public bool           LinkUp           { get; init; }
    public int            ConsecutiveErrors { get; init; }
    /// <summary>
    /// Null means no measurement or error has been seen yet, so treat it as unknown rather than
    /// zero.
    /// </summary>
    public SlmpEndCode?   LastEndCode      { get; init; }
    public string?        LastErrorText    { get; init; }
    public TimeSpan?      AvgRtt           { get; init; }
    public TimeSpan?      MaxRtt           { get; init; }
}
