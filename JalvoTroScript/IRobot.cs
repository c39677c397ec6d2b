/*
 * Script-facing handle to one robot: moving to named nodes, aborting, running single actions,
 * reading state and loads, waiting until ready, and simulated motion.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JalvoTro.Script.Expressions;

namespace JalvoTro.Script;

public interface IRobot
{
    /// <summary>
    /// The Move overloads differ in what follows the node name: a dictionary of action sequences
    /// keyed by string, a single sequence of last actions, an optional final angle, or only the
    /// token.
    /// </summary>
    Task<RobotResult> Move(string nodeName, IDictionary<string, IEnumerable<RobotAction>> actions, CancellationToken cancellationToken);
    Task<RobotResult> Move(string nodeName, IDictionary<string, IEnumerable<RobotAction>> actions, double lastAngle, CancellationToken cancellationToken);
    Task<RobotResult> Move(string nodeName, IEnumerable<RobotAction> lastActions, CancellationToken cancellationToken);
    Task<RobotResult> Move(string nodeName, IEnumerable<RobotAction> lastActions, double lastAngle, CancellationToken cancellationToken);
    Task<RobotResult> Move(string nodeName, double lastAngle, CancellationToken cancellationToken);
    Task<RobotResult> Move(string nodeName, CancellationToken cancellationToken);
    /// <summary>
    /// AbortMovement takes no cancellation token.
    /// </summary>
    Task AbortMovement();
    Task<RobotResult> Execute(RobotAction action, CancellationToken cancellationToken);
    Task<RobotState> GetState();
    Task<bool> WaitForReady(CancellationToken cancellationToken);
    Task<RobotLoad[]> GetLoads();
    
    /// <summary>
    /// The Sim methods take raw coordinates or an angle instead of a node name.
    /// </summary>
    Task<RobotResult> SimMoveStraight(double x, double y, CancellationToken cancellationToken);
    Task<RobotResult> SimRotate(double angle, CancellationToken cancellationToken);
}
