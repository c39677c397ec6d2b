/*
 * Lists device codes; declaration order fixes each underlying value, counting up from zero.
 */
namespace JalvoTro.Script;

public enum DeviceCode
{
    X,
    Y,
    M,
    L,
    B,
    S,
    D,
    W,
    R,
    ZR,
}
