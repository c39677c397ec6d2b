/*
 * Positional record giving a load's id, type, position text and weight.
 */
namespace JalvoTro.Script;

public record RobotLoad(string Id, string Type, string Position, double Weight);
