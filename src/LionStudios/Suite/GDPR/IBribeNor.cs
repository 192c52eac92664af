/*
 * Declares an interface that has no members.
 */
namespace LionStudios.Suite.GDPR
{
public interface IBribeNor
{
}
}
