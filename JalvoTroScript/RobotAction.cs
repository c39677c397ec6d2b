/*
 * Names an action type and its blocking level, with optional string parameters.
 */
using System.Collections.Generic;

namespace JalvoTro.Script;

public record RobotAction(string ActionType, BlockingType BlockingType)
{
    /// <summary>
    /// Not a constructor argument, so it stays null until set, and record equality compares the
    /// dictionary by reference.
    /// </summary>
    public IDictionary<string, string>? Parameters { get; set; }
}
