/*
 * Read-only named node on a map, with its id, map id and a pose of X, Y and Theta.
 */
using System;

namespace JalvoTro.Script;
public interface INode
{
    Guid Id { get; }
    Guid MapId { get; }
    string Name { get; }
    double X { get; }
    double Y { get; }
    double Theta { get; }
}
