/*
 * Immutable snapshot of a robot's readiness, voltage, loading and charging flags, and pose.
 */
namespace JalvoTro.Script.Expressions;

public record RobotState(bool IsReady, double Voltage, bool IsLoading, bool IsCharging, double X, double Y, double Theta);
