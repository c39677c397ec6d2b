/*
 * Positional record pairing a step number with an optional message; equality compares both values.
 */
namespace JalvoTro.Script;
public record MissionState(int Step, string? Message);
