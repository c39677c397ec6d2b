/*
 * Success flag with an optional message; record equality compares both values.
 */
namespace JalvoTro.Script;

public record RobotResult(bool IsSuccess, string? Message);
