#nullable enable
using System;

namespace JalvoTro.Script;

/// <summary>
/// Script-visible view of one SLMP response.
/// </summary>
public sealed record SlmpResponse
{
    public SlmpEndCode EndCode { get; init; }
    /// <summary>
    /// Payload can be empty when the response carries no data beyond the end code.
    /// </summary>
    public ReadOnlyMemory<byte> Payload { get; init; }
    public DateTimeOffset Timestamp    { get; init; }
}
