#nullable enable
using System;

namespace JalvoTro.Script;

/// <summary>
/// Script-visible view of one SLMP response.
/// </summary>
public sealed record SlmpResponse
{
    /// <summary>
    /// Payload can be empty when the response carries no data beyond the end code.
    /// </summary>
    public SlmpEndCode EndCode { get; init; }
    public ReadOnlyMemory<byte> Payload { get; init; }
    public DateTimeOffset Timestamp    { get; init; }
}
