/*
 * Gets a robot or its state by id string and searches a map for robots of a model, returning
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using JalvoTro.Script.Expressions;

namespace JalvoTro.Script;

public interface IRobotManager
{
    Task<IRobot> GetRobotById(string robotId);
    Task<RobotState> GetRobotState(string robotId);
    Task<IEnumerable<string>> SearchRobots(string map, string model);
    /// <summary>
    /// This overload also filters with an expression tree over RobotState.
    /// </summary>
    Task<IEnumerable<string>> SearchRobots(string map, string model, Expression<Func<RobotState, bool>> expr);
}
