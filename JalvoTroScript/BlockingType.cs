/*
 * Three blocking levels; NONE is declared first, so default(BlockingType) is NONE.
 */
namespace JalvoTro.Script;

public enum BlockingType
{
    NONE,
    SOFT,
    HARD,
}
